/*
 * Shows and edits how a payable title will be paid by the bank, either by a boleto bar code or by
 * a Pix key, and only the chosen method's group is visible. Carregar reads the stored situation
 * into mySituacao and fills every field. Gravar, Remover and Gravar_Pix call Carregar again after
 * a successful write, and so does the DDA link when it succeeds, so the screen then matches what
 * was stored. Gravar_Pendente lets the host save whatever the tab still holds, and it returns
 * false when a save was refused or failed. No write path runs when the control is read-only or no
 * title key is loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.Pix;
using static BriveVan.Negocios.Financeiro.Boleto.Codigo_Barras_Boleto;
using static BriveVan.Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar_Pagamento;
using static BriveVan.Negocios.Integracao.Bancos.DDA_Boletos;
using Titulo_Pagar_Pagamento = BriveVan.Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar_Pagamento;
using Dicionario = CALTARIX.Dicionario;

namespace BriveVan.Financeiro.Manutencao_Titulos.Titulo_Pagar
{
	/// <summary>
	/// Aba Pagamento do título: a forma de pagamento, o boleto lido pelo leitor de código de barras ou a chave Pix.
	/// </summary>
	public class uscTitulo_Pagar_Pagamento : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// An empty myTitulo_Pkey means no title is loaded, and each action then returns at once.
		/// myEditavel is fixed by the constructor. mySituacao stays null until a read succeeds, and
		/// it is replaced by Carregar, Reler_Destino_Pix and Gravar_Pix.
		/// </summary>
		private string myTitulo_Pkey = string.Empty; private bool myEditavel; private Situacao_Pagamento mySituacao;
		/// <summary>Verdadeiro enquanto o título é carregado: a troca do tipo da chave não relê o destino do Pix.</summary>
		private bool myCarregando;

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// These controls are built by InitializeComponent. Mostrar_Forma shows the boleto and Pix
		/// groups one at a time, and the Avisos and DDA items stay hidden until Carregar has text
		/// for them.
		/// </summary>
		private LayoutControl layoutControl_Principal;
		private LayoutControlGroup Root;
		private ComboBoxEdit comboBoxEdit_Forma;
		private LabelControl labelControl_Forma_Gravada;
		private ComboBoxEdit comboBoxEdit_Pix_Tipo;
		private TextEdit textEdit_Pix_Chave;
		private SimpleButton simpleButton_Gravar_Pix;
		private LabelControl labelControl_Pix_Destino;
		private LayoutControlItem layoutControlItem_Forma;
		private LayoutControlItem layoutControlItem_Forma_Gravada;
		private LayoutControlGroup layoutControlGroup_Boleto;
		private LayoutControlGroup layoutControlGroup_Pix;
		private LayoutControlItem layoutControlItem_Pix_Tipo;
		private LayoutControlItem layoutControlItem_Pix_Chave;
		private LayoutControlItem layoutControlItem_Gravar_Pix;
		private LayoutControlItem layoutControlItem_Pix_Destino;
		private LabelControl labelControl_Instrucao;
		private TextEdit textEdit_Codigo;
		private SimpleButton simpleButton_Gravar;
		private SimpleButton simpleButton_Remover;
		private TextEdit textEdit_Linha_Digitavel;
		private TextEdit textEdit_Banco;
		private TextEdit textEdit_Valor;
		private TextEdit textEdit_Vencimento;
		private LabelControl labelControl_Avisos;
		private LayoutControlItem layoutControlItem_Instrucao;
		private LayoutControlItem layoutControlItem_Codigo;
		private LayoutControlItem layoutControlItem_Gravar;
		private LayoutControlItem layoutControlItem_Remover;
		private LayoutControlGroup layoutControlGroup_Gravado;
		private LayoutControlItem layoutControlItem_Linha_Digitavel;
		private LayoutControlItem layoutControlItem_Banco;
		private LayoutControlItem layoutControlItem_Valor;
		private LayoutControlItem layoutControlItem_Vencimento;
		private LayoutControlItem layoutControlItem_Avisos;
		private EmptySpaceItem emptySpaceItem_Rodape;
		private SimpleButton simpleButton_Buscar_DDA;
		private LabelControl labelControl_DDA;
		private LayoutControlItem layoutControlItem_Buscar_DDA;
		private LayoutControlItem layoutControlItem_DDA;

		public uscTitulo_Pagar_Pagamento(bool bEditavel)
		{
			myEditavel = bEditavel;
			InitializeComponent();

			labelControl_Instrucao.CALTARIX_Estilo_Informativo(ExtLabelControl.eTipo_Informativo.Informacao, ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);
			labelControl_Avisos.CALTARIX_Estilo_Informativo(ExtLabelControl.eTipo_Informativo.Alerta, ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);

			// Replaces the designer's boleto-only text with one that covers both payment methods.
			labelControl_Instrucao.Text = "Forma do pagamento pelo banco. Boleto: digite a linha digitável ou leia o código de barras e clique em Gravar. Pix: use a "
				+ "chave do fornecedor ou uma só deste título e clique em Gravar Pix. Toda troca fica no Log de Eventos do título.";

			// These fields only display the stored boleto, so they are read-only and skipped by
			// Tab.
			foreach (TextEdit objCampo in new[] { textEdit_Linha_Digitavel, textEdit_Banco, textEdit_Valor, textEdit_Vencimento })
			{
				objCampo.Properties.ReadOnly = true;
				objCampo.TabStop = false;
			}

			// The keys BO and PX are what Forma_Escolhida returns and what the stored Forma is
			// compared with. Index 0 is selected before the handler is attached, so the handler
			// does not fire here; Mostrar_Forma runs once, at the end of the constructor.
			comboBoxEdit_Forma.CALTARIX_Adicionar_Item("BO", "Boleto");
			comboBoxEdit_Forma.CALTARIX_Adicionar_Item("PX", "Pix");
			comboBoxEdit_Forma.SelectedIndex = 0;
			comboBoxEdit_Forma.SelectedIndexChanged += delegate { Mostrar_Forma(); };

			// Type 0 stands for the supplier's key. Types 1 to 4 take their labels from Chave_Pix,
			// and Pix_Tipo parses the item key back into this number.
			comboBoxEdit_Pix_Tipo.CALTARIX_Adicionar_Item("0", "Chave do fornecedor");
			for (int i = 1; i <= 4; i++)
				comboBoxEdit_Pix_Tipo.CALTARIX_Adicionar_Item(Convert.ToString(i), Chave_Pix.Descrever_Tipo(i));
			comboBoxEdit_Pix_Tipo.SelectedIndex = 0;
			// The key field is enabled only for a title-only key on an editable control. Going
			// back to type 0 clears the typed key and, outside a load, rereads the stored
			// situation so the destination label shows the supplier's key.
			comboBoxEdit_Pix_Tipo.SelectedIndexChanged += delegate { textEdit_Pix_Chave.Enabled = myEditavel && Pix_Tipo() > 0; if(Pix_Tipo() == 0) { textEdit_Pix_Chave.Text = string.Empty; if(!myCarregando) Reler_Destino_Pix(); } };

			// In read-only mode the code field and the Pix type are locked and every action button
			// is disabled. Each action method also checks myEditavel on its own.
			textEdit_Codigo.Properties.ReadOnly = !myEditavel;
			comboBoxEdit_Pix_Tipo.Properties.ReadOnly = !myEditavel;
			textEdit_Pix_Chave.Enabled = false;
			simpleButton_Gravar.Enabled = myEditavel;
			simpleButton_Remover.Enabled = myEditavel;
			simpleButton_Gravar_Pix.Enabled = myEditavel;
			simpleButton_Buscar_DDA.Enabled = myEditavel;

			simpleButton_Gravar.Click += delegate { Gravar(); };
			simpleButton_Buscar_DDA.Click += delegate { Buscar_DDA(); };
			simpleButton_Remover.Click += delegate { Remover(); };
			simpleButton_Gravar_Pix.Click += delegate { Gravar_Pix(); };
			// O leitor de código de barras digita o código seguido do Enter: o Enter grava direto.
			textEdit_Codigo.KeyDown += delegate (object objSender, KeyEventArgs e)
			{
				// SuppressKeyPress keeps the Enter from reaching the editor, so the scanner's
				// final keystroke only triggers the save.
				if (e.KeyCode == Keys.Return)
				{
					e.SuppressKeyPress = true;
					Gravar();
				}
			};

			// Makes the boleto group visible to match index 0 before any title is loaded.
			Mostrar_Forma();
		}

		/// <summary>Lê o pagamento do título e mostra a situação na tela.</summary>
		public void Carregar(string sTitulo_Pkey)
		{
			// Clearing the typed code means that a reload after a save leaves only stored data on
			// screen.
			myTitulo_Pkey = sTitulo_Pkey ?? string.Empty;
			textEdit_Codigo.Text = string.Empty;
			// While this flag is set, the Pix type handler does not call Reler_Destino_Pix, which
			// would read the same title a second time.
			myCarregando = true;
			try
			{
				Situacao_Pagamento objSituacao;
				// On a read error, mySituacao keeps its previous value and every field keeps its
				// old text.
				System.Exception exError = Titulo_Pagar_Pagamento.Carregar(myTitulo_Pkey, out objSituacao, null);
				if (exError != null) { Util.Erros.Processar_Erro(exError, null); return; }
				mySituacao = objSituacao;

				// Any stored form other than PX, including an empty one, positions the combo on
				// Boleto.
				comboBoxEdit_Forma.CALTARIX_Posicionar_Item(objSituacao.Forma == "PX" ? "PX" : "BO", 0);
				labelControl_Forma_Gravada.Text = objSituacao.Forma.Length == 0 ? "Nenhuma forma gravada" : "Gravada: " + (objSituacao.Forma == "PX" ? "Pix" : "Boleto");

				bool bTem_Boleto = objSituacao.Codigo_Barras.Length > 0;
				textEdit_Linha_Digitavel.Text = bTem_Boleto ? Formatar_Linha(objSituacao.Linha_Digitavel) : string.Empty;
				// The bank shown is the first three characters of the stored bar code.
				textEdit_Banco.Text = bTem_Boleto ? objSituacao.Codigo_Barras.Substring(0, 3) : string.Empty;
				// A zero value, or a due date of MinValue, shows a text saying the code carries
				// none. Without a boleto, both fields are blank.
				textEdit_Valor.Text = bTem_Boleto && objSituacao.Valor_Codigo > 0 ? objSituacao.Valor_Codigo.ToString("C2") : bTem_Boleto ? "sem valor no código" : string.Empty;
				textEdit_Vencimento.Text = bTem_Boleto && objSituacao.Vencimento_Codigo != DateTime.MinValue ? objSituacao.Vencimento_Codigo.ToString("dd/MM/yyyy") : bTem_Boleto ? "sem vencimento no código" : string.Empty;
				// Remover is enabled only when there is a stored code to remove.
				simpleButton_Remover.Enabled = myEditavel && bTem_Boleto;

				// The stored code is checked against the title again so that the current problems
				// are listed; the boleto data it returns is not used. With no code, the list stays
				// empty and the warning item is hidden.
				List<string> lInconsistencias = new List<string>();
				if (bTem_Boleto)
				{
					Dados_Boleto objUnused; Titulo_Pagar_Pagamento.Conferir_Boleto(myTitulo_Pkey, objSituacao.Codigo_Barras, out objUnused, out lInconsistencias, null);
				}
				labelControl_Avisos.Text = string.Join(Environment.NewLine, lInconsistencias);
				layoutControlItem_Avisos.Visibility = lInconsistencias.Count > 0 ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

				// Mostrar_DDA hides its item when the code is empty.
				Mostrar_DDA(objSituacao.Codigo_Barras);

				// The key text is set after the type is positioned, because positioning on type 0
				// can fire the handler that clears the key field.
				comboBoxEdit_Pix_Tipo.CALTARIX_Posicionar_Item(Convert.ToString(objSituacao.Pix_Tipo), 0);
				textEdit_Pix_Chave.Text = Chave_Pix.Formatar(objSituacao.Pix_Tipo, objSituacao.Pix_Chave);
				Mostrar_Destino_Pix();
				// Called directly so that the visible group matches the stored form whether or not
				// positioning the combo raised its change event.
				Mostrar_Forma();
			}
			catch (System.Exception error) { new BriveVan.Componentes.CALTARIXErro.caltarixErro().CALTARIX_Processar_Erro(error, this); }
			finally { myCarregando = false; }
		}

		/// <summary>Forma escolhida na tela: boleto ou Pix. Cada uma mostra só o grupo dela.</summary>
		private void Mostrar_Forma()
		{
			// Only PX shows the Pix group. Anything else, including no selection, shows the boleto
			// group.
			bool bPix = Forma_Escolhida() == "PX";
			layoutControlGroup_Boleto.Visibility = bPix ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			layoutControlGroup_Pix.Visibility = bPix ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
		}

		/// <summary>Mostra para onde vai o Pix. Sem destino, mostra o aviso da situação.</summary>
		private void Mostrar_Destino_Pix()
		{
			// With a destination, the label shows the destination's text followed by its Origem in
			// lower case. Without one, the label switches to the alert style and shows the
			// situation's Pix_Sem_Destino text, or nothing before a load.
			if (mySituacao != null && mySituacao.Pix_Destino != null)
			{
				labelControl_Pix_Destino.CALTARIX_Estilo_Informativo(ExtLabelControl.eTipo_Informativo.Informacao, ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);
				labelControl_Pix_Destino.Text = string.Format("O Pix vai para {0} ({1}).", mySituacao.Pix_Destino, mySituacao.Pix_Destino.Origem.ToLower());
				return;
			}
			labelControl_Pix_Destino.CALTARIX_Estilo_Informativo(ExtLabelControl.eTipo_Informativo.Alerta, ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);
			labelControl_Pix_Destino.Text = mySituacao != null ? mySituacao.Pix_Sem_Destino : string.Empty;
		}

		/// <summary>Relê a situação gravada e mostra o destino do Pix. Chamado quando o tipo volta para a chave do fornecedor.</summary>
		private void Reler_Destino_Pix()
		{
			// There is nothing to read before a title is loaded. A failed read leaves mySituacao
			// and the label as they were.
			if (myTitulo_Pkey.Length == 0) return;
			try
			{
				Situacao_Pagamento objSituacao;
				if (Titulo_Pagar_Pagamento.Carregar(myTitulo_Pkey, out objSituacao, null) == null)
				{
					mySituacao = objSituacao;
					Mostrar_Destino_Pix();
				}
			}
			catch { /* a pré-visualização não pode atrapalhar a digitação */ }
		}

		/// <summary>Grava o que ficou pendente na aba: o Pix alterado ou o boleto digitado. Devolve falso quando a gravação não foi feita.</summary>
		public bool Gravar_Pendente()
		{
			// Counts as saved when there is nothing to write: the control is read-only, no title
			// is loaded, or no situation has been read yet.
			if (!myEditavel || myTitulo_Pkey.Length == 0 || mySituacao == null) return true;

			// Example: the stored form is PX with type 2, and the screen shows Pix, type 2 and a
			// key text equal to the stored key once formatted. This returns true without writing.
			// Changing the type or the key text calls Gravar_Pix instead, which asks for
			// confirmation.
			if (Forma_Escolhida() == "PX")
			{
				// Igual ao que já está gravado: não há o que regravar.
				if (mySituacao.Forma == "PX" && Pix_Tipo() == mySituacao.Pix_Tipo && !(Pix_Tipo() > 0 && textEdit_Pix_Chave.Text.Trim() != Chave_Pix.Formatar(mySituacao.Pix_Tipo, mySituacao.Pix_Chave))) return true;
				return Gravar_Pix();
			}

			// With Boleto chosen, a typed code always goes to Gravar.
			bool bTem_Codigo = textEdit_Codigo.Text.Trim().Length > 0;
			if (!bTem_Codigo)
			{
				// Sem código digitado só há o que gravar quando a forma gravada é Pix.
				if (mySituacao.Forma != "PX") return true;
				// When there is no stored code either, the user is warned and false is returned,
				// so the host does not treat the tab as saved.
				if (mySituacao.Codigo_Barras.Length == 0) { Util.Mensagem.Exibir_Aviso("O título está para pagar por Pix e a aba Pagamento está em Boleto, sem código de barras. Digite a linha digitável do boleto ou volte a forma para Pix."); return false; }
			}

			// Reached with a typed code, or with no typed code while the stored form is PX and a
			// stored code exists. In the second case Gravar reuses the stored code.
			return Gravar();
		}

		/// <summary>Confere o código com o título, pergunta quando há inconsistências e grava o boleto.</summary>
		private bool Gravar()
		{
			// Returns true when nothing can be written, so Gravar_Pendente treats the tab as
			// saved.
			if (!myEditavel || myTitulo_Pkey.Length == 0) return true;

			string sCodigo = textEdit_Codigo.Text;
			// Sem código digitado e com outra forma gravada, regrava o código que já está no título.
			if (sCodigo.Trim().Length == 0 && mySituacao != null && mySituacao.Codigo_Barras.Length > 0 && mySituacao.Forma != "BO") sCodigo = mySituacao.Codigo_Barras;

			System.Exception exError = null;
			try
			{
				// The busy indicator is stopped before the question so the dialog is not covered.
				// The finally block stops it again on every exit, including the returns inside the
				// try.
				Util.Trabalho.Iniciar(true);
				Dados_Boleto objUnused; List<string> lProblemas;
				exError = Titulo_Pagar_Pagamento.Conferir_Boleto(myTitulo_Pkey, sCodigo, out objUnused, out lProblemas, null);
				Util.Trabalho.Descansar();
				if (exError != null) { Util.Erros.Processar_Erro(exError, null); return false; }
				// Problems found by Conferir_Boleto do not block the save on their own. Answering
				// No returns false and writes nothing.
				if (lProblemas.Count > 0 && Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Join(Environment.NewLine, lProblemas) + Environment.NewLine + Environment.NewLine + "Gravar este boleto assim mesmo?") == DialogResult.No) return false;

				Util.Trabalho.Iniciar(true);
				// The parent form's name, or this control's name when there is no parent form, is
				// passed as the origin of the change.
				exError = Titulo_Pagar_Pagamento.Gravar_Boleto(myTitulo_Pkey, sCodigo, ParentForm?.Name ?? Name, null);
			}
			catch (System.Exception error) { exError = error; }
			finally { Util.Trabalho.Descansar(); }

			if (exError != null) { Util.Erros.Processar_Erro(exError, null); return false; }
			// Reloading clears the typed code and redraws the stored boleto, its warnings and the
			// DDA line.
			Carregar(myTitulo_Pkey);
			return true;
		}

		/// <summary>
		/// Asks first, then removes the stored bar code and reloads. On a failure the error is
		/// reported and the screen keeps its current data.
		/// </summary>
		private void Remover()
		{
			if (!myEditavel || myTitulo_Pkey.Length == 0) return;
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Tirar o código de barras do boleto deste título?") == DialogResult.No) return;

			System.Exception exError = null;
			try
			{
				Util.Trabalho.Iniciar(true);
				exError = Titulo_Pagar_Pagamento.Remover_Boleto(myTitulo_Pkey, ParentForm?.Name ?? Name, null);
			}
			catch (System.Exception error) { exError = error; }
			finally { Util.Trabalho.Descansar(); }

			if (exError != null) { Util.Erros.Processar_Erro(exError, null); return; }
			Carregar(myTitulo_Pkey);
		}

		/// <summary>Grava o Pix como forma do pagamento. Com o tipo 0 o destino é a chave que está no fornecedor; com outro tipo é a chave digitada, só deste título. A confirmação mostra para onde vai o dinheiro: o Pix é irrevogável.</summary>
		private bool Gravar_Pix()
		{
			// Returns the same early true as Gravar when nothing can be written.
			if (!myEditavel || myTitulo_Pkey.Length == 0) return true;

			int iTipo = Pix_Tipo();
			string sChave = textEdit_Pix_Chave.Text.Trim();

			// A situação é relida aqui: o destino do fornecedor pode ter mudado com a tela já aberta, e a mensagem de confirmação tem que mostrar quem vai receber o Pix de verdade.
			Situacao_Pagamento objSituacao;
			System.Exception exLer = Titulo_Pagar_Pagamento.Carregar(myTitulo_Pkey, out objSituacao, null);
			if (exLer != null) { Util.Erros.Processar_Erro(exLer, null); return false; }
			mySituacao = objSituacao;
			Mostrar_Destino_Pix();

			string sDestino;
			// For a title-only key, Chave_Pix.Validar rejects an invalid key before any question
			// is asked, and focus goes back to the key field. The confirmation shows the key in
			// Chave_Pix's format.
			if (iTipo > 0)
			{
				string sChave_Formatada; System.Exception exError = Chave_Pix.Validar(iTipo, sChave, out sChave_Formatada);
				if (exError != null) { Util.Erros.Processar_Erro(exError, null); textEdit_Pix_Chave.Focus(); return false; }
				sDestino = Chave_Pix.Descrever_Tipo(iTipo) + ": " + Chave_Pix.Formatar(iTipo, sChave_Formatada) + " (só deste título)";
			}
			else
			{
				// For the supplier's key, the save is refused with a warning when the freshly read
				// situation has no supplier destination.
				if (mySituacao == null || mySituacao.Pix_Destino_Fornecedor == null) { Util.Mensagem.Exibir_Aviso(mySituacao != null ? mySituacao.Pix_Sem_Destino_Fornecedor : "O título não foi carregado."); return false; }
				sDestino = string.Format("{0} ({1})", mySituacao.Pix_Destino_Fornecedor, mySituacao.Pix_Destino_Fornecedor.Origem.ToLower());
			}

			// Only an explicit Yes continues. Closing the dialog any other way writes nothing.
			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Pagar este título por Pix?" + Environment.NewLine + Environment.NewLine + "Destino: " + sDestino + Environment.NewLine + Environment.NewLine + "O Pix é irrevogável. Confira o destino antes de confirmar.") != DialogResult.Yes) return false;

			System.Exception exGravar = null;
			try
			{
				Util.Trabalho.Iniciar(true);
				exGravar = Titulo_Pagar_Pagamento.Gravar_Pix(myTitulo_Pkey, iTipo, sChave, ParentForm?.Name ?? Name, null);
			}
			catch (System.Exception error) { exGravar = error; }
			finally { Util.Trabalho.Descansar(); }

			if (exGravar != null) { Util.Erros.Processar_Erro(exGravar, null); return false; }
			// The reload shows the new stored form and its destination.
			Carregar(myTitulo_Pkey);
			return true;
		}

		// Mostra se o código gravado está entre os boletos do DDA da empresa e a quem está vinculado.
		private void Mostrar_DDA(string sCodigo)
		{
			// An empty code leaves the notice empty, which hides the item.
			string sAviso = string.Empty; bool bAtencao = false;
			if (sCodigo.Length > 0)
			{
				try
				{
					// Only the out values of the two lookups are used. A null title or a null
					// boleto just narrows the cases below.
					Titulo_DDA objTitulo; Situacao_Titulo(myTitulo_Pkey, out objTitulo, null);
					Boleto_Classificado objBoleto; Codigo_No_DDA(sCodigo, out objBoleto, null);
					if (objBoleto != null)
					{
						// The notice needs attention when the boleto is linked ('V') to a title
						// other than this one. A code the DDA does not know only raises a warning
						// when the title uses DDA.
						bool bOutro_Titulo = objBoleto.Situacao == "V" && objTitulo != null && objBoleto.Titulo_ID_Vinculado != objTitulo.Titulo_ID;
						bAtencao = bOutro_Titulo;
						sAviso = string.Format("Código no DDA: boleto de {0} ({1}), {2:C2}, vencimento {3:dd/MM/yyyy}, {4}.", objBoleto.Beneficiario_Nome, objBoleto.Beneficiario_Documento, objBoleto.Valor, objBoleto.Vencimento, Descrever_Boleto_DDA(objBoleto, bOutro_Titulo));
					}
					else if (objTitulo != null && objTitulo.Usa_DDA)
					{
						bAtencao = true;
						sAviso = "Este código não está entre os boletos do DDA da empresa. Confira com o fornecedor se o boleto é mesmo dele.";
					}
				}
				catch { sAviso = string.Empty; }
			}
			labelControl_DDA.CALTARIX_Estilo_Informativo(bAtencao ? ExtLabelControl.eTipo_Informativo.Alerta : ExtLabelControl.eTipo_Informativo.Informacao, ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);
			labelControl_DDA.Text = sAviso;
			layoutControlItem_DDA.Visibility = sAviso.Length > 0 ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
		}

		/// <summary>
		/// The checks run in order. A settled boleto (Estado 3) reads "liquidado no banco" even
		/// when it is linked to another title, while the label still takes the alert style from
		/// bOutro_Titulo. After that the order is: another title, this title ('V'), ignored ('I'),
		/// and pending for anything else.
		/// </summary>
		private static string Descrever_Boleto_DDA(Boleto_Classificado objBoleto, bool bOutro_Titulo)
		{
			if (objBoleto.Estado == 3) return "liquidado no banco";
			if (bOutro_Titulo) return "vinculado a OUTRO título. Confira na tela Boletos DDA";
			if (objBoleto.Situacao == "V") return "vinculado a este título";
			if (objBoleto.Situacao == "I") return "ignorado na tela Boletos DDA";
			return "pendente na tela Boletos DDA";
		}

		/// <summary>
		/// Atalho: busca no DDA os boletos que podem ser deste título, deixa escolher um e confirma o vínculo.
		/// </summary>
		private void Buscar_DDA()
		{
			Negocios.Integracao.Bancos.DDA_Busca.Resultado_Titulo objResultado;
			if (!myEditavel || myTitulo_Pkey.Length == 0) return;
			// Only a title without a stored code can be filled from the DDA; to replace a code,
			// the user has to use Remover first.
			if (mySituacao != null && mySituacao.Codigo_Barras.Length > 0) { Util.Mensagem.Exibir_Aviso("O título já tem código de barras. O Buscar no DDA preenche título sem código: para trocar, tire o código com Remover antes."); return; }
			// The permission check runs after the cheap guards, so no restriction is validated for
			// a title that cannot use the search.
			if (!Possui_Diretiva_DDA()) return;

			// The first read uses no channel. Only when it returns no boletos is the user asked
			// for a channel of the bank of the title's branch, and the read is repeated with that
			// channel. Cancelling the choice, or a failed read, ends the search.
			if (!Ler_DDA(null, out objResultado)) return;
			if (objResultado.Boletos.Count == 0)
			{
				// Nada na base: escolhe o canal do banco da filial do título e consulta de novo.
				Negocios.Integracao.Bancos.DDA_Busca.Canal objCanal;
				if (!BriveVan.Financeiro.DDA.frmBoletos_DDA.Escolher_Canal(this, objResultado.Titulo.Filial_ID, out objCanal)) return;
				if (!Ler_DDA(objCanal, out objResultado)) return;
			}

			// Escolhíveis: os boletos ainda não vinculados, ignorados nem liquidados que têm este título como candidato viável.
			string sAvisoDDA = objResultado.Busca == null ? string.Empty : objResultado.Busca.Homologacao ? " O " + objResultado.Busca.Canal.Banco_Nome + " foi consultado agora, em homologação, e nada foi gravado." : " O " + objResultado.Busca.Canal.Banco_Nome + " foi consultado agora.";
			// Example: three boletos come back, one VINCULADO and two whose Candidatos entries for
			// this title are not viable. That leaves no choice, and the second warning is shown
			// with a count of 3.
			List<Boleto_Classificado> lCandidatos = objResultado.Boletos.Where(b => b.Classe != "VINCULADO" && b.Classe != "IGNORADO" && b.Classe != "LIQUIDADO" && objResultado.Candidatos.Any(c => c.Boleto_ID == b.Boleto_ID && c.Viavel)).ToList();
			if (lCandidatos.Count == 0) { Util.Mensagem.Exibir_Aviso((objResultado.Boletos.Count == 0 ? string.Format("Nenhum boleto no DDA para este título (fornecedor, valor de {0:C2} e vencimento próximo de {1:dd/MM/yyyy}).", objResultado.Titulo.Saldo, objResultado.Titulo.Vencimento) : string.Format("{0} boleto(s) do DDA têm este título como candidato, mas nenhum pode ser vinculado daqui: já vinculado, ignorado, liquidado ou com o título preso a outro boleto. Veja na tela Boletos DDA.", objResultado.Boletos.Count)) + sAvisoDDA); return; }

			// A single candidate is used directly. With more than one, a list keyed by Boleto_ID
			// lets the user pick, and cancelling ends the search.
			Boleto_Classificado objBoleto = lCandidatos[0];
			if (lCandidatos.Count > 1)
			{
				Dicionario objItem; List<Dicionario> lBoletos = lCandidatos.Select(b => new Dicionario(Convert.ToString(b.Boleto_ID), string.Format("{0}, {1:C2}, vencimento {2:dd/MM/yyyy}", b.Beneficiario_Nome, b.Valor, b.Vencimento))).ToList();
				if (!new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios().CALTARIX_Exibir_Janela_ComboBoxEdit("Buscar no DDA", string.Format("O DDA tem {0} boletos que podem ser deste título.{1} Escolha o boleto:", lCandidatos.Count, sAvisoDDA), true, lBoletos, out objItem, false)) return;
				// The chosen key is matched back to its candidate through the Boleto_ID text.
				objBoleto = lCandidatos.First(b => Convert.ToString(b.Boleto_ID) == objItem.Chave);
			}

			// Confirmar_E_Vincular confirms and writes the link, and the tab reloads only when it
			// reports success.
			if (BriveVan.Financeiro.DDA.frmBoletos_DDA_Vincular.Confirmar_E_Vincular(this, objBoleto, myTitulo_Pkey, objResultado.Titulo.Documento, ParentForm?.Name ?? Name))
				Carregar(myTitulo_Pkey);
		}

		private bool Ler_DDA(Negocios.Integracao.Bancos.DDA_Busca.Canal objCanal, out Negocios.Integracao.Bancos.DDA_Busca.Resultado_Titulo objResultado)
		{
			// objResultado starts as null so that it is assigned on every exit. The method returns
			// false after reporting any error or exception.
			objResultado = null;
			System.Exception exError = null;
			try
			{
				Util.Trabalho.Iniciar(true);
				exError = Negocios.Integracao.Bancos.DDA_Busca.Buscar_Para_Titulo(myTitulo_Pkey, objCanal, out objResultado);
			}
			catch (System.Exception error) { exError = error; }
			finally { Util.Trabalho.Descansar(); }
			if (exError != null) { Util.Erros.Processar_Erro(exError, null); return false; }
			return true;
		}

		/// <summary>O Buscar no DDA exige a diretiva DRTV_FIN_PAGAR_DDA.</summary>
		private bool Possui_Diretiva_DDA()
		{
			// Builds a single generic access restriction for DRTV_FIN_PAGAR_DDA and returns what
			// Validar decides. It passes the form caption (or the control name), the title key and
			// this method's full name.
			BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
			objRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_FIN_PAGAR_DDA");
			return objRestricoes.Validar(ParentForm?.Text ?? Name, myTitulo_Pkey, GetType().FullName + ".Buscar_DDA()", "", null);
		}

		/// <summary>Forma escolhida na tela. Sem nenhuma escolha conta como boleto.</summary>
		private string Forma_Escolhida()
		{
			Dicionario objForma = comboBoxEdit_Forma.CALTARIX_Pegar_Item();
			return (objForma == null) ? "BO" : objForma.Chave;
		}

		/// <summary>Tipo da chave na tela: 0 é a chave do fornecedor, também quando nada está escolhido.</summary>
		private int Pix_Tipo()
		{
			// An item key that is not numeric also yields 0.
			Dicionario objTipo = comboBoxEdit_Pix_Tipo.CALTARIX_Pegar_Item();
			int iTipo;
			return (objTipo != null && int.TryParse(objTipo.Chave, out iTipo)) ? iTipo : 0;
		}

		/// <summary>Linha digitável de 47 dígitos com os pontos e espaços da leitura; outro tamanho volta como veio.</summary>
		private static string Formatar_Linha(string sLinha)
		{
			// Null becomes an empty string. Example: 47 digits, split into groups of 5, 5, 5, 6,
			// 5, 6, 1 and 14, become "xxxxx.xxxxx xxxxx.xxxxxx xxxxx.xxxxxx x xxxxxxxxxxxxxx",
			// which is 54 characters with three dots and four spaces.
			if (sLinha == null || sLinha.Length != 47) return sLinha ?? string.Empty;
			return sLinha.Substring(0, 5) + "." + sLinha.Substring(5, 5) + " " + sLinha.Substring(10, 5) + "." + sLinha.Substring(15, 6) + " " + sLinha.Substring(21, 5) + "." + sLinha.Substring(26, 6) + " " + sLinha.Substring(32, 1) + " " + sLinha.Substring(33, 14);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Root stacks the instruction, the form combo with the stored-form label,
		/// the boleto group (code, Gravar, Remover, Buscar no DDA and the stored-boleto group), the
		/// Pix group and a footer. The form combo does not allow typing, the code field takes up to
		/// 60 characters and the Pix key up to 99.
		/// </summary>
		private void InitializeComponent()
		{
			layoutControl_Principal = new LayoutControl();
			labelControl_Instrucao = new LabelControl();
			textEdit_Codigo = new TextEdit();
			simpleButton_Gravar = new SimpleButton();
			simpleButton_Remover = new SimpleButton();
			textEdit_Linha_Digitavel = new TextEdit();
			textEdit_Banco = new TextEdit();
			textEdit_Valor = new TextEdit();
			textEdit_Vencimento = new TextEdit();
			labelControl_Avisos = new LabelControl();
			simpleButton_Buscar_DDA = new SimpleButton();
			labelControl_DDA = new LabelControl();
			Root = new LayoutControlGroup();
			layoutControlItem_Instrucao = new LayoutControlItem();
			layoutControlItem_Codigo = new LayoutControlItem();
			layoutControlItem_Gravar = new LayoutControlItem();
			layoutControlItem_Remover = new LayoutControlItem();
			layoutControlGroup_Gravado = new LayoutControlGroup();
			layoutControlItem_Linha_Digitavel = new LayoutControlItem();
			layoutControlItem_Banco = new LayoutControlItem();
			layoutControlItem_Valor = new LayoutControlItem();
			layoutControlItem_Vencimento = new LayoutControlItem();
			layoutControlItem_Avisos = new LayoutControlItem();
			layoutControlItem_Buscar_DDA = new LayoutControlItem();
			layoutControlItem_DDA = new LayoutControlItem();
			emptySpaceItem_Rodape = new EmptySpaceItem();
			comboBoxEdit_Forma = new ComboBoxEdit();
			labelControl_Forma_Gravada = new LabelControl();
			comboBoxEdit_Pix_Tipo = new ComboBoxEdit();
			textEdit_Pix_Chave = new TextEdit();
			simpleButton_Gravar_Pix = new SimpleButton();
			labelControl_Pix_Destino = new LabelControl();
			layoutControlItem_Forma = new LayoutControlItem();
			layoutControlItem_Forma_Gravada = new LayoutControlItem();
			layoutControlGroup_Boleto = new LayoutControlGroup();
			layoutControlGroup_Pix = new LayoutControlGroup();
			layoutControlItem_Pix_Tipo = new LayoutControlItem();
			layoutControlItem_Pix_Chave = new LayoutControlItem();
			layoutControlItem_Gravar_Pix = new LayoutControlItem();
			layoutControlItem_Pix_Destino = new LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(layoutControl_Principal)).BeginInit();
			layoutControl_Principal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(textEdit_Codigo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textEdit_Linha_Digitavel.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textEdit_Banco.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textEdit_Valor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textEdit_Vencimento.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Instrucao)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Codigo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Gravar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Remover)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlGroup_Gravado)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Linha_Digitavel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Banco)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Valor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Vencimento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Avisos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Buscar_DDA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_DDA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(emptySpaceItem_Rodape)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(comboBoxEdit_Forma.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(comboBoxEdit_Pix_Tipo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(textEdit_Pix_Chave.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Forma)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Forma_Gravada)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlGroup_Boleto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlGroup_Pix)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Pix_Tipo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Pix_Chave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Gravar_Pix)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Pix_Destino)).BeginInit();
			SuspendLayout();
			// 
			// layoutControl_Principal
			// 
			layoutControl_Principal.Controls.Add(labelControl_Instrucao);
			layoutControl_Principal.Controls.Add(textEdit_Codigo);
			layoutControl_Principal.Controls.Add(simpleButton_Gravar);
			layoutControl_Principal.Controls.Add(simpleButton_Remover);
			layoutControl_Principal.Controls.Add(textEdit_Linha_Digitavel);
			layoutControl_Principal.Controls.Add(textEdit_Banco);
			layoutControl_Principal.Controls.Add(textEdit_Valor);
			layoutControl_Principal.Controls.Add(textEdit_Vencimento);
			layoutControl_Principal.Controls.Add(labelControl_Avisos);
			layoutControl_Principal.Controls.Add(simpleButton_Buscar_DDA);
			layoutControl_Principal.Controls.Add(labelControl_DDA);
			layoutControl_Principal.Controls.Add(comboBoxEdit_Forma);
			layoutControl_Principal.Controls.Add(labelControl_Forma_Gravada);
			layoutControl_Principal.Controls.Add(comboBoxEdit_Pix_Tipo);
			layoutControl_Principal.Controls.Add(textEdit_Pix_Chave);
			layoutControl_Principal.Controls.Add(simpleButton_Gravar_Pix);
			layoutControl_Principal.Controls.Add(labelControl_Pix_Destino);
			layoutControl_Principal.Dock = DockStyle.Fill;
			layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
			layoutControl_Principal.Name = "layoutControl_Principal";
			layoutControl_Principal.Root = Root;
			layoutControl_Principal.Size = new System.Drawing.Size(841, 435);
			layoutControl_Principal.TabIndex = 0;
			layoutControl_Principal.Text = "layoutControl1";
			// 
			// labelControl_Instrucao
			// 
			labelControl_Instrucao.Appearance.Options.UseTextOptions = true;
			labelControl_Instrucao.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			labelControl_Instrucao.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControl_Instrucao.Location = new System.Drawing.Point(4, 4);
			labelControl_Instrucao.Name = "labelControl_Instrucao";
			labelControl_Instrucao.Size = new System.Drawing.Size(833, 26);
			labelControl_Instrucao.StyleController = layoutControl_Principal;
			labelControl_Instrucao.TabIndex = 0;
			labelControl_Instrucao.Text = "Boleto do fornecedor para o pagamento pelo banco. Digite a linha digitável ou leia o código de barras com o leitor e clique em Gravar. Toda troca fica no Log de Eventos do título.";
			// 
			// textEdit_Codigo
			// 
			textEdit_Codigo.Location = new System.Drawing.Point(165, 34);
			textEdit_Codigo.Name = "textEdit_Codigo";
			textEdit_Codigo.Properties.MaxLength = 60;
			textEdit_Codigo.Size = new System.Drawing.Size(372, 20);
			textEdit_Codigo.StyleController = layoutControl_Principal;
			textEdit_Codigo.TabIndex = 1;
			// 
			// simpleButton_Gravar
			// 
			simpleButton_Gravar.Location = new System.Drawing.Point(541, 34);
			simpleButton_Gravar.Name = "simpleButton_Gravar";
			simpleButton_Gravar.Size = new System.Drawing.Size(96, 22);
			simpleButton_Gravar.StyleController = layoutControl_Principal;
			simpleButton_Gravar.TabIndex = 2;
			simpleButton_Gravar.Text = "Gravar";
			// 
			// simpleButton_Remover
			// 
			simpleButton_Remover.Location = new System.Drawing.Point(641, 34);
			simpleButton_Remover.Name = "simpleButton_Remover";
			simpleButton_Remover.Size = new System.Drawing.Size(96, 22);
			simpleButton_Remover.StyleController = layoutControl_Principal;
			simpleButton_Remover.TabIndex = 3;
			simpleButton_Remover.Text = "Remover";
			// 
			// textEdit_Linha_Digitavel
			// 
			textEdit_Linha_Digitavel.Location = new System.Drawing.Point(177, 91);
			textEdit_Linha_Digitavel.Name = "textEdit_Linha_Digitavel";
			textEdit_Linha_Digitavel.Size = new System.Drawing.Size(648, 20);
			textEdit_Linha_Digitavel.StyleController = layoutControl_Principal;
			textEdit_Linha_Digitavel.TabIndex = 4;
			// 
			// textEdit_Banco
			// 
			textEdit_Banco.Location = new System.Drawing.Point(177, 115);
			textEdit_Banco.Name = "textEdit_Banco";
			textEdit_Banco.Size = new System.Drawing.Size(648, 20);
			textEdit_Banco.StyleController = layoutControl_Principal;
			textEdit_Banco.TabIndex = 5;
			// 
			// textEdit_Valor
			// 
			textEdit_Valor.Location = new System.Drawing.Point(177, 139);
			textEdit_Valor.Name = "textEdit_Valor";
			textEdit_Valor.Size = new System.Drawing.Size(648, 20);
			textEdit_Valor.StyleController = layoutControl_Principal;
			textEdit_Valor.TabIndex = 6;
			// 
			// textEdit_Vencimento
			// 
			textEdit_Vencimento.Location = new System.Drawing.Point(177, 163);
			textEdit_Vencimento.Name = "textEdit_Vencimento";
			textEdit_Vencimento.Size = new System.Drawing.Size(648, 20);
			textEdit_Vencimento.StyleController = layoutControl_Principal;
			textEdit_Vencimento.TabIndex = 7;
			// 
			// labelControl_Avisos
			// 
			labelControl_Avisos.Appearance.Options.UseTextOptions = true;
			labelControl_Avisos.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			labelControl_Avisos.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControl_Avisos.Location = new System.Drawing.Point(16, 187);
			labelControl_Avisos.Name = "labelControl_Avisos";
			labelControl_Avisos.Size = new System.Drawing.Size(809, 26);
			labelControl_Avisos.StyleController = layoutControl_Principal;
			labelControl_Avisos.TabIndex = 8;
			// 
			// simpleButton_Buscar_DDA
			// 
			simpleButton_Buscar_DDA.Location = new System.Drawing.Point(741, 34);
			simpleButton_Buscar_DDA.Name = "simpleButton_Buscar_DDA";
			simpleButton_Buscar_DDA.Size = new System.Drawing.Size(96, 22);
			simpleButton_Buscar_DDA.StyleController = layoutControl_Principal;
			simpleButton_Buscar_DDA.TabIndex = 9;
			simpleButton_Buscar_DDA.Text = "Buscar no DDA";
			// 
			// labelControl_DDA
			// 
			labelControl_DDA.Appearance.Options.UseTextOptions = true;
			labelControl_DDA.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			labelControl_DDA.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControl_DDA.Location = new System.Drawing.Point(16, 217);
			labelControl_DDA.Name = "labelControl_DDA";
			labelControl_DDA.Size = new System.Drawing.Size(809, 26);
			labelControl_DDA.StyleController = layoutControl_Principal;
			labelControl_DDA.TabIndex = 10;
			// 
			// comboBoxEdit_Forma
			// 
			comboBoxEdit_Forma.Location = new System.Drawing.Point(165, 34);
			comboBoxEdit_Forma.Name = "comboBoxEdit_Forma";
			comboBoxEdit_Forma.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			comboBoxEdit_Forma.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			comboBoxEdit_Forma.Size = new System.Drawing.Size(200, 20);
			comboBoxEdit_Forma.StyleController = layoutControl_Principal;
			comboBoxEdit_Forma.TabIndex = 20;
			// 
			// labelControl_Forma_Gravada
			// 
			labelControl_Forma_Gravada.Location = new System.Drawing.Point(371, 37);
			labelControl_Forma_Gravada.Name = "labelControl_Forma_Gravada";
			labelControl_Forma_Gravada.Size = new System.Drawing.Size(466, 13);
			labelControl_Forma_Gravada.StyleController = layoutControl_Principal;
			labelControl_Forma_Gravada.TabIndex = 21;
			// 
			// comboBoxEdit_Pix_Tipo
			// 
			comboBoxEdit_Pix_Tipo.Location = new System.Drawing.Point(177, 300);
			comboBoxEdit_Pix_Tipo.Name = "comboBoxEdit_Pix_Tipo";
			comboBoxEdit_Pix_Tipo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			comboBoxEdit_Pix_Tipo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			comboBoxEdit_Pix_Tipo.Size = new System.Drawing.Size(200, 20);
			comboBoxEdit_Pix_Tipo.StyleController = layoutControl_Principal;
			comboBoxEdit_Pix_Tipo.TabIndex = 22;
			// 
			// textEdit_Pix_Chave
			// 
			textEdit_Pix_Chave.Location = new System.Drawing.Point(177, 324);
			textEdit_Pix_Chave.Name = "textEdit_Pix_Chave";
			textEdit_Pix_Chave.Properties.MaxLength = 99;
			textEdit_Pix_Chave.Size = new System.Drawing.Size(548, 20);
			textEdit_Pix_Chave.StyleController = layoutControl_Principal;
			textEdit_Pix_Chave.TabIndex = 23;
			// 
			// simpleButton_Gravar_Pix
			// 
			simpleButton_Gravar_Pix.Location = new System.Drawing.Point(729, 324);
			simpleButton_Gravar_Pix.Name = "simpleButton_Gravar_Pix";
			simpleButton_Gravar_Pix.Size = new System.Drawing.Size(96, 22);
			simpleButton_Gravar_Pix.StyleController = layoutControl_Principal;
			simpleButton_Gravar_Pix.TabIndex = 24;
			simpleButton_Gravar_Pix.Text = "Gravar Pix";
			// 
			// labelControl_Pix_Destino
			// 
			labelControl_Pix_Destino.Appearance.Options.UseTextOptions = true;
			labelControl_Pix_Destino.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			labelControl_Pix_Destino.AutoSizeMode = LabelAutoSizeMode.Vertical;
			labelControl_Pix_Destino.Location = new System.Drawing.Point(16, 350);
			labelControl_Pix_Destino.Name = "labelControl_Pix_Destino";
			labelControl_Pix_Destino.Size = new System.Drawing.Size(809, 26);
			labelControl_Pix_Destino.StyleController = layoutControl_Principal;
			labelControl_Pix_Destino.TabIndex = 25;
			// 
			// Root
			// 
			Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			Root.GroupBordersVisible = false;
			Root.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Instrucao, layoutControlItem_Forma, layoutControlItem_Forma_Gravada, layoutControlGroup_Boleto, layoutControlGroup_Pix, emptySpaceItem_Rodape });
			// 
			// layoutControlGroup_Boleto
			// 
			layoutControlGroup_Boleto.GroupBordersVisible = false;
			layoutControlGroup_Boleto.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Codigo, layoutControlItem_Gravar, layoutControlItem_Remover, layoutControlItem_Buscar_DDA, layoutControlGroup_Gravado });
			layoutControlGroup_Boleto.Location = new System.Drawing.Point(0, 56);
			layoutControlGroup_Boleto.Name = "layoutControlGroup_Boleto";
			layoutControlGroup_Boleto.Size = new System.Drawing.Size(837, 225);
			layoutControlGroup_Boleto.TextVisible = false;
			// 
			// layoutControlGroup_Pix
			// 
			layoutControlGroup_Pix.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Pix_Tipo, layoutControlItem_Pix_Chave, layoutControlItem_Gravar_Pix, layoutControlItem_Pix_Destino });
			layoutControlGroup_Pix.Location = new System.Drawing.Point(0, 281);
			layoutControlGroup_Pix.Name = "layoutControlGroup_Pix";
			layoutControlGroup_Pix.Size = new System.Drawing.Size(837, 120);
			layoutControlGroup_Pix.Text = "Pix";
			// 
			// layoutControlItem_Forma
			// 
			layoutControlItem_Forma.Control = comboBoxEdit_Forma;
			layoutControlItem_Forma.Location = new System.Drawing.Point(0, 30);
			layoutControlItem_Forma.Name = "layoutControlItem_Forma";
			layoutControlItem_Forma.Size = new System.Drawing.Size(367, 26);
			layoutControlItem_Forma.Text = "Forma de pagamento:";
			layoutControlItem_Forma.TextSize = new System.Drawing.Size(149, 13);
			// 
			// layoutControlItem_Forma_Gravada
			// 
			layoutControlItem_Forma_Gravada.Control = labelControl_Forma_Gravada;
			layoutControlItem_Forma_Gravada.Location = new System.Drawing.Point(367, 30);
			layoutControlItem_Forma_Gravada.Name = "layoutControlItem_Forma_Gravada";
			layoutControlItem_Forma_Gravada.Size = new System.Drawing.Size(470, 26);
			layoutControlItem_Forma_Gravada.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem_Forma_Gravada.TextVisible = false;
			// 
			// layoutControlItem_Pix_Tipo
			// 
			layoutControlItem_Pix_Tipo.Control = comboBoxEdit_Pix_Tipo;
			layoutControlItem_Pix_Tipo.Location = new System.Drawing.Point(0, 0);
			layoutControlItem_Pix_Tipo.Name = "layoutControlItem_Pix_Tipo";
			layoutControlItem_Pix_Tipo.Size = new System.Drawing.Size(813, 24);
			layoutControlItem_Pix_Tipo.Text = "Chave:";
			layoutControlItem_Pix_Tipo.TextSize = new System.Drawing.Size(149, 13);
			// 
			// layoutControlItem_Pix_Chave
			// 
			layoutControlItem_Pix_Chave.Control = textEdit_Pix_Chave;
			layoutControlItem_Pix_Chave.Location = new System.Drawing.Point(0, 24);
			layoutControlItem_Pix_Chave.Name = "layoutControlItem_Pix_Chave";
			layoutControlItem_Pix_Chave.Size = new System.Drawing.Size(713, 26);
			layoutControlItem_Pix_Chave.Text = "Chave só deste título:";
			layoutControlItem_Pix_Chave.TextSize = new System.Drawing.Size(149, 13);
			// 
			// layoutControlItem_Gravar_Pix
			// 
			layoutControlItem_Gravar_Pix.Control = simpleButton_Gravar_Pix;
			layoutControlItem_Gravar_Pix.Location = new System.Drawing.Point(713, 24);
			layoutControlItem_Gravar_Pix.Name = "layoutControlItem_Gravar_Pix";
			layoutControlItem_Gravar_Pix.Size = new System.Drawing.Size(100, 26);
			layoutControlItem_Gravar_Pix.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem_Gravar_Pix.TextVisible = false;
			// 
			// layoutControlItem_Pix_Destino
			// 
			layoutControlItem_Pix_Destino.Control = labelControl_Pix_Destino;
			layoutControlItem_Pix_Destino.Location = new System.Drawing.Point(0, 50);
			layoutControlItem_Pix_Destino.Name = "layoutControlItem_Pix_Destino";
			layoutControlItem_Pix_Destino.Size = new System.Drawing.Size(813, 26);
			layoutControlItem_Pix_Destino.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem_Pix_Destino.TextVisible = false;
			// 
			// Root
			// 
			Root.Name = "Root";
			Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			Root.Size = new System.Drawing.Size(841, 435);
			Root.TextVisible = false;
			// 
			// layoutControlItem_Instrucao
			// 
			layoutControlItem_Instrucao.Control = labelControl_Instrucao;
			layoutControlItem_Instrucao.Location = new System.Drawing.Point(0, 0);
			layoutControlItem_Instrucao.Name = "layoutControlItem_Instrucao";
			layoutControlItem_Instrucao.Size = new System.Drawing.Size(837, 30);
			layoutControlItem_Instrucao.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem_Instrucao.TextVisible = false;
			// 
			// layoutControlItem_Codigo
			// 
			layoutControlItem_Codigo.Control = textEdit_Codigo;
			layoutControlItem_Codigo.Location = new System.Drawing.Point(0, 0);
			layoutControlItem_Codigo.Name = "layoutControlItem_Codigo";
			layoutControlItem_Codigo.Size = new System.Drawing.Size(537, 26);
			layoutControlItem_Codigo.Text = "Linha digitável ou código:";
			layoutControlItem_Codigo.TextSize = new System.Drawing.Size(149, 13);
			// 
			// layoutControlItem_Gravar
			// 
			layoutControlItem_Gravar.Control = simpleButton_Gravar;
			layoutControlItem_Gravar.Location = new System.Drawing.Point(537, 0);
			layoutControlItem_Gravar.Name = "layoutControlItem_Gravar";
			layoutControlItem_Gravar.Size = new System.Drawing.Size(100, 26);
			layoutControlItem_Gravar.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem_Gravar.TextVisible = false;
			// 
			// layoutControlItem_Remover
			// 
			layoutControlItem_Remover.Control = simpleButton_Remover;
			layoutControlItem_Remover.Location = new System.Drawing.Point(637, 0);
			layoutControlItem_Remover.Name = "layoutControlItem_Remover";
			layoutControlItem_Remover.Size = new System.Drawing.Size(100, 26);
			layoutControlItem_Remover.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem_Remover.TextVisible = false;
			// 
			// layoutControlItem_Buscar_DDA
			// 
			layoutControlItem_Buscar_DDA.Control = simpleButton_Buscar_DDA;
			layoutControlItem_Buscar_DDA.Location = new System.Drawing.Point(737, 0);
			layoutControlItem_Buscar_DDA.Name = "layoutControlItem_Buscar_DDA";
			layoutControlItem_Buscar_DDA.Size = new System.Drawing.Size(100, 26);
			layoutControlItem_Buscar_DDA.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem_Buscar_DDA.TextVisible = false;
			// 
			// layoutControlGroup_Gravado
			// 
			layoutControlGroup_Gravado.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Linha_Digitavel, layoutControlItem_Banco, layoutControlItem_Valor, layoutControlItem_Vencimento, layoutControlItem_Avisos, layoutControlItem_DDA });
			layoutControlGroup_Gravado.Location = new System.Drawing.Point(0, 26);
			layoutControlGroup_Gravado.Name = "layoutControlGroup_Gravado";
			layoutControlGroup_Gravado.Size = new System.Drawing.Size(837, 199);
			layoutControlGroup_Gravado.Text = "Boleto gravado no título";
			// 
			// layoutControlItem_Linha_Digitavel
			// 
			layoutControlItem_Linha_Digitavel.Control = textEdit_Linha_Digitavel;
			layoutControlItem_Linha_Digitavel.Location = new System.Drawing.Point(0, 0);
			layoutControlItem_Linha_Digitavel.Name = "layoutControlItem_Linha_Digitavel";
			layoutControlItem_Linha_Digitavel.Size = new System.Drawing.Size(813, 24);
			layoutControlItem_Linha_Digitavel.Text = "Linha digitável:";
			layoutControlItem_Linha_Digitavel.TextSize = new System.Drawing.Size(149, 13);
			// 
			// layoutControlItem_Banco
			// 
			layoutControlItem_Banco.Control = textEdit_Banco;
			layoutControlItem_Banco.Location = new System.Drawing.Point(0, 24);
			layoutControlItem_Banco.Name = "layoutControlItem_Banco";
			layoutControlItem_Banco.Size = new System.Drawing.Size(813, 24);
			layoutControlItem_Banco.Text = "Banco emissor:";
			layoutControlItem_Banco.TextSize = new System.Drawing.Size(149, 13);
			// 
			// layoutControlItem_Valor
			// 
			layoutControlItem_Valor.Control = textEdit_Valor;
			layoutControlItem_Valor.Location = new System.Drawing.Point(0, 48);
			layoutControlItem_Valor.Name = "layoutControlItem_Valor";
			layoutControlItem_Valor.Size = new System.Drawing.Size(813, 24);
			layoutControlItem_Valor.Text = "Valor no código:";
			layoutControlItem_Valor.TextSize = new System.Drawing.Size(149, 13);
			// 
			// layoutControlItem_Vencimento
			// 
			layoutControlItem_Vencimento.Control = textEdit_Vencimento;
			layoutControlItem_Vencimento.Location = new System.Drawing.Point(0, 72);
			layoutControlItem_Vencimento.Name = "layoutControlItem_Vencimento";
			layoutControlItem_Vencimento.Size = new System.Drawing.Size(813, 24);
			layoutControlItem_Vencimento.Text = "Vencimento no código:";
			layoutControlItem_Vencimento.TextSize = new System.Drawing.Size(149, 13);
			// 
			// layoutControlItem_Avisos
			// 
			layoutControlItem_Avisos.Control = labelControl_Avisos;
			layoutControlItem_Avisos.Location = new System.Drawing.Point(0, 96);
			layoutControlItem_Avisos.Name = "layoutControlItem_Avisos";
			layoutControlItem_Avisos.Size = new System.Drawing.Size(813, 30);
			layoutControlItem_Avisos.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem_Avisos.TextVisible = false;
			layoutControlItem_Avisos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			// 
			// layoutControlItem_DDA
			// 
			layoutControlItem_DDA.Control = labelControl_DDA;
			layoutControlItem_DDA.Location = new System.Drawing.Point(0, 126);
			layoutControlItem_DDA.Name = "layoutControlItem_DDA";
			layoutControlItem_DDA.Size = new System.Drawing.Size(813, 30);
			layoutControlItem_DDA.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem_DDA.TextVisible = false;
			layoutControlItem_DDA.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			// 
			// emptySpaceItem_Rodape
			// 
			emptySpaceItem_Rodape.Location = new System.Drawing.Point(0, 401);
			emptySpaceItem_Rodape.Name = "emptySpaceItem_Rodape";
			emptySpaceItem_Rodape.Size = new System.Drawing.Size(837, 30);
			// 
			// uscTitulo_Pagar_Pagamento
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(layoutControl_Principal);
			Name = "uscTitulo_Pagar_Pagamento";
			Size = new System.Drawing.Size(841, 435);
			((System.ComponentModel.ISupportInitialize)(layoutControl_Principal)).EndInit();
			layoutControl_Principal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(textEdit_Codigo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textEdit_Linha_Digitavel.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textEdit_Banco.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textEdit_Valor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textEdit_Vencimento.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Instrucao)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Codigo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Gravar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Remover)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlGroup_Gravado)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Linha_Digitavel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Banco)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Valor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Vencimento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Avisos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Buscar_DDA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_DDA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(emptySpaceItem_Rodape)).EndInit();
			((System.ComponentModel.ISupportInitialize)(comboBoxEdit_Forma.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(comboBoxEdit_Pix_Tipo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(textEdit_Pix_Chave.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Forma)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Forma_Gravada)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlGroup_Boleto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlGroup_Pix)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Pix_Tipo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Pix_Chave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Gravar_Pix)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem_Pix_Destino)).EndInit();
			ResumeLayout(false);
		}
	}
}
