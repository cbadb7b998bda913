/*
 * Lets a form register required input controls, check them all at once or after each change, and
 * mark failures with DevExpress error icons. Registered controls live in one list, and registering
 * one also subscribes to its change events, each of which reruns a silent full validation. A run
 * first raises CALTARIX_Validar for form-level rules. It then clears the error provider, hooks a
 * Validating handler onto each control (or onto the inner editor of a composite) and forces that
 * editor to validate. The handler maps the editor back to its list entry, raises
 * CALTARIX_ValidandoCampo so the form can change the message or mode, and applies a rule for the
 * control's type. A failing field clears the shared success flag, and the run returns that flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Windows.Forms;
using CALTARIX.Winforms.Componentes;
using Idiomas = CALTARIX.Resources.Idiomas;
using BriveVan.Componentes.Filtros;

using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXPersistencia;

using BriveVan.Global;
namespace BriveVan.Componentes
{
	/// <summary>
	/// Component dropped on a form. It owns the registered-control list, the error provider and the
	/// pass/fail flag, which every validation run and every Validating callback share.
	/// </summary>
	public class CALTARIXValidacao : System.ComponentModel.Component
	{


		/// <summary>
		/// Owner window for the warning dialog; when null, the warning is shown without an owner.
		/// Browsable(false) keeps it out of the designer's property grid.
		/// </summary>
		[Browsable(false)]
		public Form CALTARIX_ParentForm { get; set; }


		/// <summary>
		/// One entry per registered control, compared by reference. Insertion order is the order in
		/// which fields are validated in a run.
		/// </summary>
		private List<clsControle_Validado> myControles_Validados = new List<clsControle_Validado>();
		/// <summary>
		/// Holds the icons for the current run. It is cleared at the start of each run that gets
		/// past the form-level rules, so only fields failing in the latest run show an icon.
		/// </summary>
		private DXErrorProvider myDXErrorProvider = new DXErrorProvider();
		/// <summary>
		/// Set to true at the start of the per-field stage and set to false by any failing
		/// Validating callback. It is read back as the run's result.
		/// </summary>
		private bool myFlag_Sucesso_Validacao = false;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Raised once per run, before any field is checked. Subscribers get Sucesso = true and set
		/// it to false to reject the form as a whole.
		/// </summary>
		public event EventHandler<CALTARIXValidacao_ValidarEventArgs> CALTARIX_Validar;
		/// <summary>
		/// Raised once for each field whose Validating callback resolves to a registered entry. It
		/// lets the form change the message, the icon position, the error type or the validation
		/// mode for that field.
		/// </summary>
		public event EventHandler<CALTARIXValidacao_ValidandoCampoEventArgs> CALTARIX_ValidandoCampo;

		#region "Construtores"
		public CALTARIXValidacao()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Designer constructor. It adds the component to the form's container so the component is
		/// disposed together with the form.
		/// </summary>
		public CALTARIXValidacao(System.ComponentModel.IContainer container)
		{
			container.Add(this);

			InitializeComponent();
		}
		#endregion

		#region "Métodos Públicos"
		/// <summary>
		/// Returns the current message of a registered control, or an empty string when the control
		/// is not in the list.
		/// </summary>
		public string CALTARIX_Pegar_Mensagem_Erro(Control objControle)
		{
			var objControleValidacao = CALTARIX_Pegar_Controle_Validado(objControle);

			if (objControleValidacao != null)
				return objControleValidacao.Mensagem_Erro_Validacao;
			else
				return string.Empty;
		}
		/// <summary>
		/// Linear search by reference equality. It returns the first matching entry, or null when
		/// the control was never registered or has been removed.
		/// </summary>
		public clsControle_Validado CALTARIX_Pegar_Controle_Validado(Control objControle)
		{
			clsControle_Validado objRetorno = null;

			foreach (clsControle_Validado item in myControles_Validados)
			{
				if (item.Controle == objControle)
				{
					objRetorno = item;
					break;
				}
			}

			return objRetorno;
		}
		/// <summary>
		/// Changes only the current message. Mensagem_Erro_Validacao_Original is kept so later
		/// callbacks still pass the registration-time text to subscribers. An unregistered control
		/// is ignored.
		/// </summary>
		public void CALTARIX_Setar_Mensagem_Erro(Control objControle, string sMensagem_Erro)
		{
			var objControleValidacao = CALTARIX_Pegar_Controle_Validado(objControle);

			if (objControleValidacao != null)
			{
				objControleValidacao.Mensagem_Erro_Validacao = sMensagem_Erro;
			}

		}
		/// <summary>
		/// Lists the controls that the error provider currently marks, i.e. those that failed the
		/// most recent run that reached the per-field stage.
		/// </summary>
		public List<Control> CALTARIX_Pegar_Controles_Com_Erro()
		{
			return (List<Control>)myDXErrorProvider.GetControlsWithError();
		}

		/// <summary>
		/// Registers a control for the required-value rule of its type. Registering the same
		/// control again returns at once, so the first registration's message and mode stay.
		/// </summary>
		public void CALTARIX_Adicionar_Controle(Control objControle, string sNome_do_Campo = "")
		{
			var bJa_Existe = myControles_Validados.Any(c => c.Controle == objControle);

			if (bJa_Existe)
				return;

			// Only one trailing colon is stripped, so a label caption can be passed as is: "Nome:"
			// becomes "Nome", while "Nome::" becomes "Nome:".
			if (sNome_do_Campo.EndsWith(":"))
				sNome_do_Campo = sNome_do_Campo.Substring(0, sNome_do_Campo.Length - 1);

			var objControleValidacao = new clsControle_Validado();

			objControleValidacao.Eh_TextEdit_Numerico = false;
			objControleValidacao.Controle = objControle;
			objControleValidacao.Permite_Liberacao = false;
			objControleValidacao.ID_Diretiva = string.Empty;

			// The message is the shared resource label, a colon and the uppercased field name. For
			// example, "Cliente:" gives the label followed by ": CLIENTE". A blank name leaves the
			// label alone.
			if (!string.IsNullOrWhiteSpace(sNome_do_Campo))
				objControleValidacao.Mensagem_Erro_Validacao = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00037 + ": " + sNome_do_Campo.ToUpper();
			else
				objControleValidacao.Mensagem_Erro_Validacao = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00037 ;

			// A copy taken at registration, exposed to ValidandoCampo subscribers so they can
			// restore or build on it after changing the current message.
			objControleValidacao.Mensagem_Erro_Validacao_Original = objControleValidacao.Mensagem_Erro_Validacao;

			myControles_Validados.Add(objControleValidacao);

			// Subscribes the type-specific change event, so edits rerun validation without a
			// dialog.
			_Registrar_Auto_Validacao(objControle, true);
		}

		/// <summary>
		/// Registers a TextEdit that must hold a number in the given range, rather than just
		/// non-blank text. Duplicate handling and message building match the general overload.
		/// </summary>
		public void CALTARIX_Adicionar_Controle(TextEdit objControle, clsControle_Validado.eTextEdit_Numerico Tipo_Validacao, string sNome_do_Campo = "")
		{
			var bJa_Existe = myControles_Validados.Any(c => c.Controle == objControle);

			if (bJa_Existe)
				return;

			if (sNome_do_Campo.EndsWith(":"))
				sNome_do_Campo = sNome_do_Campo.Substring(0, sNome_do_Campo.Length - 1);

			var objControleValidacao = new clsControle_Validado();

			// This flag sends the TextEdit to the numeric range branch of the Validating handler
			// instead of the blank-text check.
			objControleValidacao.Eh_TextEdit_Numerico = true;
			objControleValidacao.TextEdit_Numerico_Tipo_Validacao = Tipo_Validacao;
			objControleValidacao.Controle = objControle;
			objControleValidacao.Permite_Liberacao = false;
			objControleValidacao.ID_Diretiva = string.Empty;

			if (!string.IsNullOrWhiteSpace(sNome_do_Campo))
				objControleValidacao.Mensagem_Erro_Validacao = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00037 + ": " + sNome_do_Campo.ToUpper();
			else
				objControleValidacao.Mensagem_Erro_Validacao = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00037;

			objControleValidacao.Mensagem_Erro_Validacao_Original = objControleValidacao.Mensagem_Erro_Validacao;


			myControles_Validados.Add(objControleValidacao);

			_Registrar_Auto_Validacao(objControle, true);
		}


		/// <summary>
		/// Removes the list entry only. The change-event subscriptions made at registration stay
		/// attached, and a later Validating callback for this control finds no entry and returns
		/// early.
		/// </summary>
		public void CALTARIX_Remover_Controle(Control objControle)
		{
			myControles_Validados.RemoveAll(c => c.Controle == objControle);
		}
		/// <summary>
		/// Empties the list. Like removal, it leaves the event subscriptions and the current error
		/// icons as they are.
		/// </summary>
		public void CALTARIX_Limpar()
		{
			myControles_Validados.Clear();
		}
		/// <summary>
		/// Full run that shows the standard warning message when anything fails.
		/// </summary>
		public bool CALTARIX_Executar_Validacao()
		{
			return _Executar_Validar(true, CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00036);
		}
		public bool CALTARIX_Executar_Validacao(bool bExibir_Mensagem_Aviso)
		{
			return _Executar_Validar(bExibir_Mensagem_Aviso, CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00036);
		}
		public bool CALTARIX_Executar_Validacao(bool bExibir_Mensagem_Aviso, string sMensagem_Aviso)
		{
			return _Executar_Validar(bExibir_Mensagem_Aviso, sMensagem_Aviso);
		}
		#endregion

		#region "Métodos Privados"
		/// <summary>
		/// Two-stage check. CALTARIX_Validar subscribers receive Sucesso = true and may set it to
		/// false for form-level rules. If they do, the per-field checks are skipped and the error
		/// icons from the previous pass are left as they were.
		/// </summary>
		private bool _Executar_Validar(bool bExibir_Mensagem_Aviso, string sMensagem_Aviso)
		{
			var objArgumentos = new CALTARIXValidacao_ValidarEventArgs();

			objArgumentos.Exibir_Mensagens = bExibir_Mensagem_Aviso;
			objArgumentos.Sucesso = true;

			// With no subscribers, Sucesso stays true and the run goes straight to the per-field
			// checks.
			CALTARIX_Validar?.Invoke(this, objArgumentos);

			// A form-level rejection returns before the flag is reset or the icons are cleared.
			// Subscribers can also suppress the dialog for this branch by clearing
			// Exibir_Mensagens.
			if (!objArgumentos.Sucesso)
			{
				if (objArgumentos.Exibir_Mensagens)
				{
					if (CALTARIX_ParentForm != null)
						GlobalUtil.Mensagem.Exibir_Aviso(sMensagem_Aviso, CALTARIX_ParentForm);
					else
						GlobalUtil.Mensagem.Exibir_Aviso(sMensagem_Aviso);
				}
					
				return false;
			}
			else
			{
				// Must be reset before the loop, because the callbacks can only lower it. Without
				// the reset, one earlier failure would make every later run fail.
				myFlag_Sucesso_Validacao = true;
				// Clears every icon first, so a field that now passes loses the icon from a
				// previous run.
				myDXErrorProvider.ClearErrors();

				foreach (clsControle_Validado objControle in myControles_Validados)
				{
					_Validar_Controle(objControle);
				}

				// This branch uses the caller's flag, not the event args, so a subscriber's change
				// to Exibir_Mensagens has no effect here.
				if (!myFlag_Sucesso_Validacao && bExibir_Mensagem_Aviso)
				{
					if (CALTARIX_ParentForm != null)
						GlobalUtil.Mensagem.Exibir_Aviso(sMensagem_Aviso, CALTARIX_ParentForm);
					else
						GlobalUtil.Mensagem.Exibir_Aviso(sMensagem_Aviso);
				}

				return myFlag_Sucesso_Validacao;
			}
		}
		/// <summary>
		/// Runs one field's check synchronously. It attaches the Validating handler to the editor
		/// that actually receives input (the control itself, or the inner TextEdit of a numeric or
		/// persistence composite), then forces that editor to validate.
		/// </summary>
		private void _Validar_Controle(clsControle_Validado objControle)
		{
			// Removing the handler before adding it keeps exactly one subscription, even though
			// this runs on every validation pass.
			if (objControle.Controle is CALTARIXTextEditNumero)
			{
				(objControle.Controle as CALTARIXTextEditNumero).Controle_TextEdit.Validating -= objControle_Validating;
				(objControle.Controle as CALTARIXTextEditNumero).Controle_TextEdit.Validating += objControle_Validating;
				(objControle.Controle as CALTARIXTextEditNumero).Controle_TextEdit.CausesValidation = false;
			}
			else if (objControle.Controle is CALTARIXFiltro_Produto_Persistencia_Single)
			{
				(objControle.Controle as CALTARIXFiltro_Produto_Persistencia_Single).CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Controle_TextEdit_Descricao.Validating -= objControle_Validating;
				(objControle.Controle as CALTARIXFiltro_Produto_Persistencia_Single).CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Controle_TextEdit_Descricao.Validating += objControle_Validating;
				(objControle.Controle as CALTARIXFiltro_Produto_Persistencia_Single).CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Controle_TextEdit_Descricao.CausesValidation = false;
			}
			else if (objControle.Controle is CALTARIXFiltro_Cliente_Persistencia_Single)
			{
				(objControle.Controle as CALTARIXFiltro_Cliente_Persistencia_Single).CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Controle_TextEdit_Descricao.Validating -= objControle_Validating;
				(objControle.Controle as CALTARIXFiltro_Cliente_Persistencia_Single).CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Controle_TextEdit_Descricao.Validating += objControle_Validating;
				(objControle.Controle as CALTARIXFiltro_Cliente_Persistencia_Single).CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Controle_TextEdit_Descricao.CausesValidation = false;
			}
			else if (objControle.Controle is CALTARIXFiltro_Fornecedor_Persistencia_Single)
			{
				(objControle.Controle as CALTARIXFiltro_Fornecedor_Persistencia_Single).CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Controle_TextEdit_Descricao.Validating -= objControle_Validating;
				(objControle.Controle as CALTARIXFiltro_Fornecedor_Persistencia_Single).CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Controle_TextEdit_Descricao.Validating += objControle_Validating;
				(objControle.Controle as CALTARIXFiltro_Fornecedor_Persistencia_Single).CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Controle_TextEdit_Descricao.CausesValidation = false;
			}
			else if (objControle.Controle is CALTARIXPersistencia_Simples)
			{
				(objControle.Controle as CALTARIXPersistencia_Simples).CALTARIX_Controle_TextEdit_Descricao.Validating -= objControle_Validating;
				(objControle.Controle as CALTARIXPersistencia_Simples).CALTARIX_Controle_TextEdit_Descricao.Validating += objControle_Validating;
				(objControle.Controle as CALTARIXPersistencia_Simples).CALTARIX_Controle_TextEdit_Descricao.CausesValidation = false;
			}
			else if (objControle.Controle is CALTARIXPersistencia_Single)
			{
				(objControle.Controle as CALTARIXPersistencia_Single).CALTARIX_Controle_TextEdit_Descricao.Validating -= objControle_Validating;
				(objControle.Controle as CALTARIXPersistencia_Single).CALTARIX_Controle_TextEdit_Descricao.Validating += objControle_Validating;
				(objControle.Controle as CALTARIXPersistencia_Single).CALTARIX_Controle_TextEdit_Descricao.CausesValidation = false;
			}
			else
			{
				// Any type not matched above gets the handler on the control itself. Only the
				// types handled in the second chain are then forced to validate.
				objControle.Controle.Validating -= objControle_Validating;
				objControle.Controle.Validating += objControle_Validating;
				objControle.Controle.CausesValidation = false;
			}


			// IsModified is set first so that DoValidate runs the check even for a field the user
			// never edited. SearchLookUpEdit and TimeEdit are tested before TextEdit because they
			// derive from TextEdit in DevExpress and need their own branch.
			if (objControle.Controle is SearchLookUpEdit)
			{
				(objControle.Controle as SearchLookUpEdit).IsModified = true;
				(objControle.Controle as SearchLookUpEdit).DoValidate();
			}
			else if (objControle.Controle is TimeEdit)
			{
				(objControle.Controle as TimeEdit).IsModified = true;
				(objControle.Controle as TimeEdit).DoValidate();
			}
			else if (objControle.Controle is TextEdit)
			{
				(objControle.Controle as TextEdit).IsModified = true;
				(objControle.Controle as TextEdit).DoValidate();
			}
			else if (objControle.Controle is MemoEdit)
			{
				(objControle.Controle as MemoEdit).IsModified = true;
				(objControle.Controle as MemoEdit).DoValidate();
			}
			else if (objControle.Controle is CALTARIXTextEditNumero)
			{
				(objControle.Controle as CALTARIXTextEditNumero).Controle_TextEdit.IsModified = true;
				(objControle.Controle as CALTARIXTextEditNumero).Controle_TextEdit.DoValidate();
			}
			else if (objControle.Controle is CALTARIXFiltro_Produto_Persistencia_Single)
			{
				(objControle.Controle as CALTARIXFiltro_Produto_Persistencia_Single).CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Controle_TextEdit_Descricao.IsModified = true;
				(objControle.Controle as CALTARIXFiltro_Produto_Persistencia_Single).CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Controle_TextEdit_Descricao.DoValidate();
			}
			else if (objControle.Controle is CALTARIXFiltro_Cliente_Persistencia_Single)
			{
				(objControle.Controle as CALTARIXFiltro_Cliente_Persistencia_Single).CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Controle_TextEdit_Descricao.IsModified = true;
				(objControle.Controle as CALTARIXFiltro_Cliente_Persistencia_Single).CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Controle_TextEdit_Descricao.DoValidate();
			}
			else if (objControle.Controle is CALTARIXFiltro_Fornecedor_Persistencia_Single)
			{
				(objControle.Controle as CALTARIXFiltro_Fornecedor_Persistencia_Single).CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Controle_TextEdit_Descricao.IsModified = true;
				(objControle.Controle as CALTARIXFiltro_Fornecedor_Persistencia_Single).CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Controle_TextEdit_Descricao.DoValidate();
			}
			else if (objControle.Controle is CALTARIXPersistencia_Simples)
			{
				(objControle.Controle as CALTARIXPersistencia_Simples).CALTARIX_Controle_TextEdit_Descricao.IsModified = true;
				(objControle.Controle as CALTARIXPersistencia_Simples).CALTARIX_Controle_TextEdit_Descricao.DoValidate();
			}
			else if (objControle.Controle is CALTARIXPersistencia_Single)
			{
				(objControle.Controle as CALTARIXPersistencia_Single).CALTARIX_Controle_TextEdit_Descricao.IsModified = true;
				(objControle.Controle as CALTARIXPersistencia_Single).CALTARIX_Controle_TextEdit_Descricao.DoValidate();
			}
			else if (objControle.Controle is RadioGroup)
			{
				(objControle.Controle as RadioGroup).IsModified = true;
				(objControle.Controle as RadioGroup).DoValidate();
			}
		}

		/// <summary>
		/// Handles Validating for every registered field. The sender is often the inner editor of a
		/// composite control, so the handler first walks up the parents to find the registered
		/// control, then lets CALTARIX_ValidandoCampo subscribers change the message or the mode,
		/// and then applies the check for the sender's type.
		/// </summary>
		private void objControle_Validating(object sender, CancelEventArgs e)
		{
			// Starts with the default mode Validar_e_Exibir_Mensagem, the default icon position
			// MiddleLeft and the default error type Critical. Subscribers may replace these.
			var objArgumentos = new CALTARIXValidacao_ValidandoCampoEventArgs();


			//Verificar na lista de controles validade, qual controle tem o mesmo do sender
			clsControle_Validado objControleValidado;

			// Maps the sender to its registered control. The parent of an inner numeric editor is
			// the composite itself; persistence editors are matched two or three levels up. The
			// sender itself is used when nothing above it matches.
			if ((sender as Control).Parent != null)
			{
				if ((sender as Control).Parent is CALTARIXTextEditNumero)
				{
					objArgumentos.Controle_Validado = (sender as Control).Parent;	
				}
				else
				{
					Control objControle = null;
					bool bControleValidado = false;

					// A filter control sits three Parent steps above its description editor. It is
					// taken only if that filter is actually in the list, otherwise the grandparent
					// persistence check below gets a chance.
					if ((sender as Control).Parent.Parent != null && (sender as Control).Parent.Parent.Parent != null)
					{
						if ((sender as Control).Parent.Parent.Parent is CALTARIXFiltro_Produto_Persistencia_Single)
							objControle = (sender as Control).Parent.Parent.Parent;
						else if ((sender as Control).Parent.Parent.Parent is CALTARIXFiltro_Cliente_Persistencia_Single)
							objControle = (sender as Control).Parent.Parent.Parent;
						else if ((sender as Control).Parent.Parent.Parent is CALTARIXFiltro_Fornecedor_Persistencia_Single)
							objControle = (sender as Control).Parent.Parent.Parent;
					}

					if (objControle != null && CALTARIX_Pegar_Controle_Validado(objControle) != null)
						bControleValidado = true;

					// A plain persistence control sits two Parent steps above its description
					// editor.
					if (!bControleValidado && (sender as Control).Parent.Parent != null)
					{
						if ((sender as Control).Parent.Parent is CALTARIXPersistencia_Simples)
							objControle = (sender as Control).Parent.Parent;
						else if ((sender as Control).Parent.Parent is CALTARIXPersistencia_Single)
							objControle = (sender as Control).Parent.Parent;
					}
					

					if (objControle != null && CALTARIX_Pegar_Controle_Validado(objControle) != null)
						bControleValidado = true;


					// If neither ancestor is registered, the sender itself is used, which covers
					// plain editors registered directly.
					if (bControleValidado)
						objArgumentos.Controle_Validado = objControle;
					else
						objArgumentos.Controle_Validado = sender as Control;
				}
				
			}
			else
			{
				objArgumentos.Controle_Validado = sender as Control;
			}

			

			// A resolved control that is no longer in the list is not checked.
			objControleValidado = CALTARIX_Pegar_Controle_Validado(objArgumentos.Controle_Validado);
			if (objControleValidado == null)
				return;

			// Subscribers get both the registration-time message and the current message, so they
			// can switch between them.
			objArgumentos.Mensagem_de_Erro_Original = objControleValidado.Mensagem_Erro_Validacao_Original;
			objArgumentos.Mensagem_de_Erro = objControleValidado.Mensagem_Erro_Validacao;

			objArgumentos.Tipo_Validacao = CALTARIXValidacao_ValidandoCampoEventArgs.eTipo_Validacao.Validar_e_Exibir_Mensagem;

			// Subscribers may change Mensagem_de_Erro, Tipo_Validacao, Posicao_Icone_Erro or
			// Tipo_Erro for this field only; a fresh args object is created for each callback.
			CALTARIX_ValidandoCampo?.Invoke(this, objArgumentos);

			// A subscriber that blanks the message still gets the shared default label, so the
			// icon never carries an empty tooltip.
			if (string.IsNullOrWhiteSpace(objArgumentos.Mensagem_de_Erro))
			{
				//Coloco isso para que ele ao menos tenha uma mensagem de padrão de erro.
				objArgumentos.Mensagem_de_Erro = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00037;
			}

			// The lookup uses the sender, not the resolved control. For an inner editor of a
			// composite, no entry matches, so the stored message stays unchanged.
			CALTARIX_Setar_Mensagem_Erro(sender as Control, objArgumentos.Mensagem_de_Erro);

			// In this mode, each type has its own rule: a filter needs its selected entity, a
			// lookup needs a value, a time must differ from midnight, text must be non-blank, a
			// numeric field must be in range, and a radio group needs a selection.
			if (objArgumentos.Tipo_Validacao == CALTARIXValidacao_ValidandoCampoEventArgs.eTipo_Validacao.Validar_e_Exibir_Mensagem)
			{
				if (sender is CALTARIXFiltro_Produto_Persistencia_Single)
				{
					var objTextFiltro_Produto_Persistencia_Single = sender as CALTARIXFiltro_Produto_Persistencia_Single;

					// The product filter passes once a product is selected; the client and
					// supplier branches below apply the same rule to their own entity.
					if (objTextFiltro_Produto_Persistencia_Single.CALTARIX_Produto == null)
					{
						e.Cancel = true;
						myFlag_Sucesso_Validacao = false;

						myDXErrorProvider.SetIconAlignment(objTextFiltro_Produto_Persistencia_Single, objArgumentos.Posicao_Icone_Erro);
						myDXErrorProvider.SetError(objTextFiltro_Produto_Persistencia_Single, objArgumentos.Mensagem_de_Erro, objArgumentos.Tipo_Erro);
					}
				}
				else if (sender is CALTARIXFiltro_Cliente_Persistencia_Single)
				{
					var objTextFiltro_Cliente_Persistencia_Single = sender as CALTARIXFiltro_Cliente_Persistencia_Single;

					if (objTextFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente == null)
					{
						e.Cancel = true;
						myFlag_Sucesso_Validacao = false;

						myDXErrorProvider.SetIconAlignment(objTextFiltro_Cliente_Persistencia_Single, objArgumentos.Posicao_Icone_Erro);
						myDXErrorProvider.SetError(objTextFiltro_Cliente_Persistencia_Single, objArgumentos.Mensagem_de_Erro, objArgumentos.Tipo_Erro);
					}
				}
				else if (sender is CALTARIXFiltro_Fornecedor_Persistencia_Single)
				{
					var objTextCALTARIXFiltro_Fornecedor_Persistencia_Single = sender as CALTARIXFiltro_Fornecedor_Persistencia_Single;

					if (objTextCALTARIXFiltro_Fornecedor_Persistencia_Single.CALTARIX_Fornecedor == null)
					{
						e.Cancel = true;
						myFlag_Sucesso_Validacao = false;

						myDXErrorProvider.SetIconAlignment(objTextCALTARIXFiltro_Fornecedor_Persistencia_Single, objArgumentos.Posicao_Icone_Erro);
						myDXErrorProvider.SetError(objTextCALTARIXFiltro_Fornecedor_Persistencia_Single, objArgumentos.Mensagem_de_Erro, objArgumentos.Tipo_Erro);
					}
				}
				else if (sender is SearchLookUpEdit)
				{
					var objSearchLookUpEdit = sender as SearchLookUpEdit;

					// A null EditValue means nothing was picked from the lookup.
					if (objSearchLookUpEdit.EditValue == null)
					{
						e.Cancel = true;
						myFlag_Sucesso_Validacao = false;

						myDXErrorProvider.SetIconAlignment(objSearchLookUpEdit, objArgumentos.Posicao_Icone_Erro);
						myDXErrorProvider.SetError(objSearchLookUpEdit, objArgumentos.Mensagem_de_Erro, objArgumentos.Tipo_Erro);
					}
				}
				else if (sender is TimeEdit)
				{
					var objTimeEdit = sender as TimeEdit;

					// The time is reduced to hours and minutes, so midnight counts as unset: 00:00
					// and 00:00:45 both fail, while 00:01 passes.
					if (objTimeEdit.Time.ToString("HH:mm") == "00:00")
					{
						e.Cancel = true;
						myFlag_Sucesso_Validacao = false;

						myDXErrorProvider.SetIconAlignment(objTimeEdit, objArgumentos.Posicao_Icone_Erro);
						myDXErrorProvider.SetError(objTimeEdit, objArgumentos.Mensagem_de_Erro, objArgumentos.Tipo_Erro);
					}
				}
				else if (sender is TextEdit)
				{
					var objControle = sender as TextEdit;

					// The inner editor of a numeric composite must hold a value above zero. The
					// text is parsed with the current culture; "0" and "-3" fail, "5" passes.
					if (objControle.Parent is CALTARIXTextEditNumero)
					{
						if (Convert.ToDouble(objControle.Text) <= 0)
						{
							e.Cancel = true;
							myFlag_Sucesso_Validacao = false;

							myDXErrorProvider.SetIconAlignment(objControle, objArgumentos.Posicao_Icone_Erro);
							myDXErrorProvider.SetError(objControle, objArgumentos.Mensagem_de_Erro, objArgumentos.Tipo_Erro);
						}
					}
					else if (objControle.Parent?.Parent is CALTARIXPersistencia_Simples)
					{

						// The editor inside a persistence composite passes once the composite
						// holds a non-blank primary key, whatever text is typed.
						if (string.IsNullOrWhiteSpace((objControle.Parent.Parent as CALTARIXPersistencia_Simples).CALTARIX_Chave_Primaria))
						{
							e.Cancel = true;
							myFlag_Sucesso_Validacao = false;
							myDXErrorProvider.SetIconAlignment(objControle, objArgumentos.Posicao_Icone_Erro);
							myDXErrorProvider.SetError(objControle, objArgumentos.Mensagem_de_Erro, objArgumentos.Tipo_Erro);
						}
					}
					else if (objControle.Parent?.Parent is CALTARIXPersistencia_Single)
					{

						if (string.IsNullOrWhiteSpace((objControle.Parent.Parent as CALTARIXPersistencia_Single).CALTARIX_Chave_Primaria))
						{
							e.Cancel = true;
							myFlag_Sucesso_Validacao = false;
							myDXErrorProvider.SetIconAlignment(objControle, objArgumentos.Posicao_Icone_Erro);
							myDXErrorProvider.SetError(objControle, objArgumentos.Mensagem_de_Erro, objArgumentos.Tipo_Erro);
						}
					}
					else
					{
						// Only a TextEdit registered through the numeric overload gets a range
						// rule. Any other plain TextEdit just needs non-blank text.
						var bValidar_Texto_Vazio = true;

						var objItemControleValidado = myControles_Validados.FirstOrDefault(c => c.Controle == objControle);
						if (objItemControleValidado != null)
						{
							if (objItemControleValidado.Eh_TextEdit_Numerico)
							{
								bValidar_Texto_Vazio = false;
							}
						}

						if (!bValidar_Texto_Vazio)
						{
							var bValor_Valido = false;

							// Each mode parses EditValue as text, and a null value becomes an
							// empty string, so an empty or non-numeric value fails in every mode.
							// An enum value outside these five also leaves bValor_Valido false.
							if (objItemControleValidado.TextEdit_Numerico_Tipo_Validacao == clsControle_Validado.eTextEdit_Numerico.Aceita_Qualquer_Numero)
							{
								double dValor = 0;
								bValor_Valido = double.TryParse(Convert.ToString(objControle.EditValue), out dValor);
							}
							else if (objItemControleValidado.TextEdit_Numerico_Tipo_Validacao == clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Zero)
							{
								// With Aceita_Maior_Zero, 0.01 passes while 0 and -2 fail; the
								// next modes differ only in the comparison.
								bValor_Valido = double.TryParse(Convert.ToString(objControle.EditValue), out double dValor) && dValor > 0;
							}
							else if (objItemControleValidado.TextEdit_Numerico_Tipo_Validacao == clsControle_Validado.eTextEdit_Numerico.Aceita_Menor_Zero)
							{
								bValor_Valido = double.TryParse(Convert.ToString(objControle.EditValue), out double dValor) && dValor < 0;
							}
							else if (objItemControleValidado.TextEdit_Numerico_Tipo_Validacao == clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Igual_Zero)
							{
								// With Aceita_Maior_Igual_Zero, 0 and 7.5 pass while -1 fails.
								bValor_Valido = double.TryParse(Convert.ToString(objControle.EditValue), out double dValor) && dValor >= 0;
							}
							else if (objItemControleValidado.TextEdit_Numerico_Tipo_Validacao == clsControle_Validado.eTextEdit_Numerico.Aceita_Menor_Igual_Zero)
							{
								bValor_Valido = double.TryParse(Convert.ToString(objControle.EditValue), out double dValor) && dValor <= 0;
							}

							if (!bValor_Valido)
							{
								e.Cancel = true;
								myFlag_Sucesso_Validacao = false;

								myDXErrorProvider.SetIconAlignment(objControle, objArgumentos.Posicao_Icone_Erro);
								myDXErrorProvider.SetError(objControle, objArgumentos.Mensagem_de_Erro, objArgumentos.Tipo_Erro);
							}
						}
						else
						{
							// Whitespace-only text counts as empty, so "   " fails.
							if (string.IsNullOrWhiteSpace(objControle.Text))
							{
								e.Cancel = true;
								myFlag_Sucesso_Validacao = false;

								myDXErrorProvider.SetIconAlignment(objControle, objArgumentos.Posicao_Icone_Erro);
								myDXErrorProvider.SetError(objControle, objArgumentos.Mensagem_de_Erro, objArgumentos.Tipo_Erro);
							}
						}
					}
				}
				else if (sender is MemoEdit)
				{
					var objMemoEdit = sender as MemoEdit;

					if (string.IsNullOrWhiteSpace(objMemoEdit.Text))
					{
						e.Cancel = true;
						myFlag_Sucesso_Validacao = false;

						myDXErrorProvider.SetIconAlignment(objMemoEdit, objArgumentos.Posicao_Icone_Erro);
						myDXErrorProvider.SetError(objMemoEdit, objArgumentos.Mensagem_de_Erro, objArgumentos.Tipo_Erro);
					}
				}
				else if (sender is RadioGroup)
				{
					var objRadioGroup = sender as RadioGroup;

					// SelectedIndex -1 means no item of the radio group is chosen.
					if (objRadioGroup.SelectedIndex == -1)
					{
						e.Cancel = true;
						myFlag_Sucesso_Validacao = false;

						myDXErrorProvider.SetIconAlignment(objRadioGroup, objArgumentos.Posicao_Icone_Erro);
						myDXErrorProvider.SetError(objRadioGroup, objArgumentos.Mensagem_de_Erro, objArgumentos.Tipo_Erro);
					}
				}
			}
			else if (objArgumentos.Tipo_Validacao == CALTARIXValidacao_ValidandoCampoEventArgs.eTipo_Validacao.Apenas_Exibir_Mensagem)
			{
				// Marks the field as failed and shows its icon whatever it holds, without running
				// the type rule. e.Cancel is left unset.
				myFlag_Sucesso_Validacao = false;

				myDXErrorProvider.SetIconAlignment(sender as Control, objArgumentos.Posicao_Icone_Erro);
				myDXErrorProvider.SetError(sender as Control, objArgumentos.Mensagem_de_Erro, objArgumentos.Tipo_Erro);
			}
			else if (objArgumentos.Tipo_Validacao == CALTARIXValidacao_ValidandoCampoEventArgs.eTipo_Validacao.Cancelar_Validacao)
			{
				// The field is not checked and the success flag is left alone, so it counts as
				// passed. ErrorType.None shows no icon.
				myDXErrorProvider.SetError(sender as Control, objArgumentos.Mensagem_de_Erro, ErrorType.None);
			}

		}

		/// <summary>
		/// Picks the event that triggers a silent rerun for each control type: LostFocus for
		/// free-text editors, EditValueChanged for selection editors, and the load and unload
		/// events for persistence composites. SearchLookUpEdit and TimeEdit come before TextEdit
		/// for the same inheritance reason as in _Validar_Controle. A control of any other type
		/// gets no automatic trigger.
		/// </summary>
		private void _Registrar_Auto_Validacao(Control objControle, bool bAdicionar)
		{
			if (objControle is CALTARIXTextEditNumero)
			{
				if (bAdicionar)
					(objControle as CALTARIXTextEditNumero).Controle_TextEdit.LostFocus += Controle_LostFocus;
				else
					(objControle as CALTARIXTextEditNumero).Controle_TextEdit.LostFocus -= Controle_LostFocus;
			}
			else if (objControle is CALTARIXFiltro_Produto_Persistencia_Single)
			{
				if (bAdicionar)
				{
					(objControle as CALTARIXFiltro_Produto_Persistencia_Single).CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += Controle_CALTARIXPersistencia_Simples_Carregou;
					(objControle as CALTARIXFiltro_Produto_Persistencia_Single).CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregou += Controle_CALTARIXPersistencia_Descarregar;
				}
				else
				{
					(objControle as CALTARIXFiltro_Produto_Persistencia_Single).CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou -= Controle_CALTARIXPersistencia_Simples_Carregou;
					(objControle as CALTARIXFiltro_Produto_Persistencia_Single).CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregar -= Controle_CALTARIXPersistencia_Descarregar;
				}
			}
			else if (objControle is CALTARIXFiltro_Cliente_Persistencia_Single)
			{
				if (bAdicionar)
				{
					(objControle as CALTARIXFiltro_Cliente_Persistencia_Single).CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += Controle_CALTARIXPersistencia_Simples_Carregou;
					(objControle as CALTARIXFiltro_Cliente_Persistencia_Single).CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregou += Controle_CALTARIXPersistencia_Descarregar;
					
				}
				else
				{
					(objControle as CALTARIXFiltro_Cliente_Persistencia_Single).CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou -= Controle_CALTARIXPersistencia_Simples_Carregou;
					(objControle as CALTARIXFiltro_Cliente_Persistencia_Single).CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregar -= Controle_CALTARIXPersistencia_Descarregar;
				}
			}
			else if (objControle is CALTARIXFiltro_Fornecedor_Persistencia_Single)
			{
				if (bAdicionar)
				{
					(objControle as CALTARIXFiltro_Fornecedor_Persistencia_Single).CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += Controle_CALTARIXPersistencia_Simples_Carregou;
					(objControle as CALTARIXFiltro_Fornecedor_Persistencia_Single).CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregou += Controle_CALTARIXPersistencia_Descarregar;
				}
				else
				{
					(objControle as CALTARIXFiltro_Fornecedor_Persistencia_Single).CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou -= Controle_CALTARIXPersistencia_Simples_Carregou;
					(objControle as CALTARIXFiltro_Fornecedor_Persistencia_Single).CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregar -= Controle_CALTARIXPersistencia_Descarregar;
				}
			}
			else if (objControle is CALTARIXPersistencia_Simples)
			{
				if (bAdicionar)
				{
					(objControle as CALTARIXPersistencia_Simples).Carregou += Controle_CALTARIXPersistencia_Simples_Carregou;
					(objControle as CALTARIXPersistencia_Simples).Descarregar += Controle_CALTARIXPersistencia_Descarregar;
				}
				else
				{
					(objControle as CALTARIXPersistencia_Simples).Carregou -= Controle_CALTARIXPersistencia_Simples_Carregou;
					(objControle as CALTARIXPersistencia_Simples).Descarregar -= Controle_CALTARIXPersistencia_Descarregar;
				}
			}
			else if (objControle is CALTARIXPersistencia_Single)
			{
				if (bAdicionar)
				{
					(objControle as CALTARIXPersistencia_Single).CALTARIX_Carregou += Controle_CALTARIXPersistencia_Simples_Carregou;
					(objControle as CALTARIXPersistencia_Single).CALTARIX_Descarregar += Controle_CALTARIXPersistencia_Descarregar;
					
				}
				else
				{
					(objControle as CALTARIXPersistencia_Single).CALTARIX_Carregou -= Controle_CALTARIXPersistencia_Simples_Carregou;
					(objControle as CALTARIXPersistencia_Single).CALTARIX_Descarregar -= Controle_CALTARIXPersistencia_Descarregar;
				}
			}
			else if (objControle is SearchLookUpEdit)
			{
				if (bAdicionar)
					(objControle as SearchLookUpEdit).EditValueChanged += Controle_EditValueChanged;
				else
					(objControle as SearchLookUpEdit).EditValueChanged -= Controle_EditValueChanged;
			}
			else if (objControle is TimeEdit)
			{
				if (bAdicionar)
					(objControle as TimeEdit).LostFocus += Controle_LostFocus;
				else
					(objControle as TimeEdit).LostFocus -= Controle_LostFocus;
			}
			else if (objControle is TextEdit)
			{
				if (bAdicionar)
					(objControle as TextEdit).LostFocus += Controle_LostFocus;
				else
					(objControle as TextEdit).LostFocus -= Controle_LostFocus;
			}
			else if (objControle is MemoEdit)
			{
				if (bAdicionar)
					(objControle as MemoEdit).LostFocus += Controle_LostFocus;
				else
					(objControle as MemoEdit).LostFocus -= Controle_LostFocus;
			}
			else if (objControle is RadioGroup)
			{
				if (bAdicionar)
					(objControle as RadioGroup).EditValueChanged += Controle_EditValueChanged;
				else
					(objControle as RadioGroup).EditValueChanged -= Controle_EditValueChanged;
			}
			else if (objControle is ComboBoxEdit)
			{
				if (bAdicionar)
					(objControle as ComboBoxEdit).EditValueChanged += Controle_EditValueChanged;
				else
					(objControle as ComboBoxEdit).EditValueChanged -= Controle_EditValueChanged;
			}
			
		}

		/// <summary>
		/// Each trigger reruns the whole form silently: CALTARIX_Validar still fires and every
		/// registered field's icon is refreshed, but no warning dialog appears.
		/// </summary>
		private void Controle_EditValueChanged(object sender, EventArgs e) => CALTARIX_Executar_Validacao(false);
		private void Controle_CALTARIXPersistencia_Descarregar(object sender, EventArgs e) => CALTARIX_Executar_Validacao(false);
		private void Controle_CALTARIXPersistencia_Simples_Carregou(object sender, EventArgs e) => CALTARIX_Executar_Validacao(false);
		private void Controle_LostFocus(object sender, EventArgs e) => CALTARIX_Executar_Validacao(false);
		#endregion

		#region "Componente"
		/// <summary>
		/// Standard designer disposal of the components container created in InitializeComponent.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		#region "Definições"
		/// <summary>
		/// List entry pairing a control with its message and its rule settings.
		/// </summary>
		public class clsControle_Validado
		{
			public clsControle_Validado()
			{
			}
			public enum eTextEdit_Numerico
			{
				Aceita_Qualquer_Numero = 0,
				Aceita_Maior_Zero = 1,
				Aceita_Maior_Igual_Zero = 2,
				Aceita_Menor_Zero = 3,
				Aceita_Menor_Igual_Zero = 4
			}
			public Control Controle { get; set; }

			public bool Permite_Liberacao { get; set; } = false;

			public bool Eh_TextEdit_Numerico { get; set; } = false;

			/// <summary>
			/// Read only when Eh_TextEdit_Numerico is true. The numeric overload of
			/// CALTARIX_Adicionar_Controle overwrites this default.
			/// </summary>
			public eTextEdit_Numerico TextEdit_Numerico_Tipo_Validacao { get; set; } = eTextEdit_Numerico.Aceita_Maior_Zero;

			public string ID_Diretiva { get; set; } = string.Empty;

			public string Mensagem_Erro_Validacao { get; set; } = string.Empty;

			public string Mensagem_Erro_Validacao_Original { get; set; } = string.Empty;
		}
		/// <summary>
		/// Args for the form-level CALTARIX_Validar event.
		/// </summary>
		public class CALTARIXValidacao_ValidarEventArgs : EventArgs
		{
			/// <summary>
			/// The default is false, but _Executar_Validar sets it to true before raising the
			/// event, so subscribers only need to clear it on failure.
			/// </summary>
			public bool Sucesso { get; set; } = false;
			public bool Exibir_Mensagens { get; set; } = true;
		}
		/// <summary>
		/// Args for the per-field CALTARIX_ValidandoCampo event.
		/// </summary>
		public class CALTARIXValidacao_ValidandoCampoEventArgs : EventArgs
		{
			/// <summary>
			/// Validar_e_Exibir_Mensagem runs the type rule, Apenas_Exibir_Mensagem forces a
			/// failure without checking, and Cancelar_Validacao skips the field as passed.
			/// </summary>
			public enum eTipo_Validacao
			{
				Validar_e_Exibir_Mensagem = 1,
				Apenas_Exibir_Mensagem = 2,
				Cancelar_Validacao = 3
			}
			/// <summary>
			/// The registered control resolved from the sender's parents, or the sender itself when
			/// no registered ancestor matched.
			/// </summary>
			public Control Controle_Validado { get; set; } = null;
			public eTipo_Validacao Tipo_Validacao { get; set; } = eTipo_Validacao.Validar_e_Exibir_Mensagem;
			/// <summary>
			/// Applies only when a field fails, and is set per field by CALTARIX_ValidandoCampo
			/// subscribers.
			/// </summary>
			public ErrorIconAlignment Posicao_Icone_Erro { get; set; } = ErrorIconAlignment.MiddleLeft;

			/// <summary>
			/// The getter is internal, so subscribers outside this assembly can set the error type
			/// but cannot read it back.
			/// </summary>
			public ErrorType Tipo_Erro { internal get; set; } = ErrorType.Critical;

			public string Mensagem_de_Erro { get; set; } = string.Empty;
			public string Mensagem_de_Erro_Original { get; set; } = string.Empty;
		}
		#endregion
	}
}
