/*
 * Keeps a list of registered WinForms and DevExpress editors, checks them all on request, marks
 * each failure with an icon from one shared DXErrorProvider, and can show a single warning. A run
 * first raises CALTARIX_Validar for form-level checks. Then, for each registered entry, it hooks
 * the right inner editor's Validating event and calls DoValidate, so objControle_Validating
 * applies a rule that depends on the editor type and clears a shared success flag on failure.
 * Before that rule runs, CALTARIX_ValidandoCampo lets the form rewrite a field's message, icon
 * position or outcome. Registration also hooks focus, value or load and unload events, so later
 * edits start silent runs that refresh the icons.
 */
using CALTARIX.Resources.Idiomas;
using CALTARIX.Winforms.Componentes;
using BriveVan.Componentes.CALTARIXPersistencia;
using BriveVan.Componentes.Filtros;
using BriveVan.Global.GlobalUtil;
using BriveVan.Objetos.Std.ObjetoNegocio_Completo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Componentes
{
    /// <summary>
    /// As a Component it can join a form's container through the second constructor. The owning
    /// form is not found on its own, so CALTARIX_ParentForm must be assigned if the warning should
    /// be owned by that form.
    /// </summary>
    public class CALTARIXValidacao : Component
    {
        /// <summary>
        /// Registered entries in registration order, which is also the order in which a run checks
        /// them. Lookups compare Controle by reference, and CALTARIX_Adicionar_Controle keeps at
        /// most one entry per control.
        /// </summary>
        private List<clsControle_Validado> myControles_Validados = new List<clsControle_Validado>();
        /// <summary>
        /// One provider serves every registered control. Each run that gets past the form-level
        /// handlers clears all of its icons before the fields are checked again.
        /// </summary>
        private DXErrorProvider myDXErrorProvider = new DXErrorProvider();
        /// <summary>
        /// Result of the current run, shared between _Executar_Validar and objControle_Validating.
        /// It is set true before the field loop, and any failing field sets it false, so it ends as
        /// the AND of all field results.
        /// </summary>
        private bool myFlag_Sucesso_Validacao = false;
        /// <summary>
        /// Designer container, created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private IContainer components;


        /// <summary>
        /// Used when the component is created in code without a container.
        /// </summary>
        public CALTARIXValidacao()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Adding itself to the container lets the owner dispose this component along with its
        /// other components.
        /// </summary>
        public CALTARIXValidacao(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

        /// <summary>
        /// recuperar o formulario pai
        /// </summary>
        [Browsable(false)]
        public Form CALTARIX_ParentForm { get; set; }

        /// <summary>
        /// Raised at the start of every run, explicit or automatic. All handlers in one run share
        /// the same arguments object.
        /// </summary>
        public event EventHandler<CALTARIXValidacao_ValidarEventArgs> CALTARIX_Validar;

        /// <summary>
        /// Raised once for each field that DoValidate reaches during a run. It fires after the
        /// sender has been mapped to its registered control and before the built-in rule is
        /// applied.
        /// </summary>
        public event EventHandler<CALTARIXValidacao_ValidandoCampoEventArgs> CALTARIX_ValidandoCampo;

        /// <summary>
        /// Reads the message currently stored for a registered control, which may differ from the
        /// registration text. A control that is not registered gives an empty string, not null.
        /// </summary>
        public string CALTARIX_Pegar_Mensagem_Erro(Control objControle)
        {
            clsControle_Validado objControleValidado = CALTARIX_Pegar_Controle_Validado(objControle);

            if(objControleValidado != null)
            {
                return objControleValidado.Mensagem_Erro_Validacao;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Linear search by reference over the registered entries. Returns the first match, or null
        /// when the control was never added or has been removed.
        /// </summary>
        public clsControle_Validado CALTARIX_Pegar_Controle_Validado(Control objControle)
        {
            clsControle_Validado objControle_Validado = null;

            foreach (clsControle_Validado objControleValidado in myControles_Validados)
            {
                if (objControleValidado.Controle == objControle)
                {
                    objControle_Validado = objControleValidado;
                    break;
                }
            }

            return objControle_Validado;
        }

        /// <summary>
        /// Overwrites only the current message; Mensagem_Erro_Validacao_Original keeps the
        /// registration text. A control not in the list is ignored without error.
        /// </summary>
        public void CALTARIX_Setar_Mensagem_Erro(Control objControle, string sMensagem_Erro)
        {
            clsControle_Validado objControleValidado = CALTARIX_Pegar_Controle_Validado(objControle);

            if(objControleValidado != null)
            {
                objControleValidado.Mensagem_Erro_Validacao = sMensagem_Erro;
            }
        }

        
        /// <summary>
        /// Lists the controls that carry an error from the most recent run that reached the field
        /// checks.
        /// </summary>
        public List<Control> CALTARIX_Pegar_Controles_Com_Erro()
        {
            return (List<Control>)myDXErrorProvider.GetControlsWithError();
        }

        /// <summary>
        /// Registers a control for the blank-value rule or the rule for its editor type. A control
        /// already in the list is left unchanged, so calling the numeric overload later for the
        /// same TextEdit does not turn it into a numeric entry. Example: sNome_do_Campo "Cliente:"
        /// becomes "Cliente", and the message becomes RES_LBL_00037 followed by ": CLIENTE".
        /// </summary>
        public void CALTARIX_Adicionar_Controle(Control objControle, string sNome_do_Campo = "")
        {
            if(myControles_Validados.Any(c => c.Controle == objControle))
            {
                return; // jas esta adicionado
            }

            // Only one trailing colon is removed, so "Nome::" keeps one.
            if (sNome_do_Campo.EndsWith(":"))
            {
                sNome_do_Campo = sNome_do_Campo.Substring(0, sNome_do_Campo.Length - 1);
            }

            clsControle_Validado objControle_Novo = new clsControle_Validado();
            objControle_Novo.Eh_TextEdit_Numerico = false;
            objControle_Novo.Controle = objControle;
            objControle_Novo.Permite_Liberacao = false;
            objControle_Novo.ID_Diretiva = string.Empty;

            // An empty or whitespace-only name gives the label alone, with no separator.
            if (!string.IsNullOrWhiteSpace(sNome_do_Campo))
            {
                objControle_Novo.Mensagem_Erro_Validacao = Compartilhado.RES_LBL_00037 + ": " + sNome_do_Campo.ToUpper();
            }
            else
            {
                objControle_Novo.Mensagem_Erro_Validacao = Compartilhado.RES_LBL_00037;
            }

            // The original is kept because Mensagem_Erro_Validacao can be overwritten on every
            // run. CALTARIX_ValidandoCampo handlers receive both values.
            objControle_Novo.Mensagem_Erro_Validacao_Original = objControle_Novo.Mensagem_Erro_Validacao;

            myControles_Validados.Add(objControle_Novo);

            // Hooks the event that starts a silent run when this control changes or loses focus,
            // so icons update while the user edits.
            _Registrar_Auto_Validacao(objControle, true);
        }

        /// <summary>
        /// Registers a TextEdit whose value is checked against a numeric range instead of being
        /// checked for blank text. The range applies only when the TextEdit is not inside
        /// CALTARIXTextEditNumero or a Persistencia control, because those branches are tested
        /// first.
        /// </summary>
        public void CALTARIX_Adicionar_Controle(TextEdit objControle, clsControle_Validado.eTextEdit_Numerico Tipo_Validacao, string sNome_do_Campo = "")
        {
            // Same duplicate rule as the other overload: if the control was registered before, its
            // existing entry and mode are kept.
            if (myControles_Validados.Any(c => c.Controle == objControle))
            {
                return; // jas esta adicionado
            }

            if (sNome_do_Campo.EndsWith(":"))
            {
                sNome_do_Campo = sNome_do_Campo.Substring(0, sNome_do_Campo.Length - 1);
            }

            clsControle_Validado objControle_Novo = new clsControle_Validado();
            // Marks the entry so the plain TextEdit branch of objControle_Validating applies the
            // range in Tipo_Validacao instead of the blank-text rule.
            objControle_Novo.Eh_TextEdit_Numerico = true;
            objControle_Novo.TextEdit_Numerico_Tipo_Validacao = Tipo_Validacao;
            objControle_Novo.Controle = objControle;
            objControle_Novo.Permite_Liberacao = false;
            objControle_Novo.ID_Diretiva = string.Empty;

            if (!string.IsNullOrWhiteSpace(sNome_do_Campo))
            {
                objControle_Novo.Mensagem_Erro_Validacao = Compartilhado.RES_LBL_00037 + ": " + sNome_do_Campo.ToUpper();
            }
            else
            {
                objControle_Novo.Mensagem_Erro_Validacao = Compartilhado.RES_LBL_00037;
            }

            // Keeps the registration text beside the current one, as the other overload does.
            objControle_Novo.Mensagem_Erro_Validacao_Original = objControle_Novo.Mensagem_Erro_Validacao;

            myControles_Validados.Add(objControle_Novo);

            // Hooks the automatic trigger that matches the editor's type, the same way as the
            // other overload.
            _Registrar_Auto_Validacao(objControle, true);
        }

        /// <summary>
        /// Removes the control's entry, so later runs no longer call DoValidate on it. Because
        /// registration rejects duplicates, there is at most one entry to remove.
        /// </summary>
        public void CALTARIX_Remover_Controle(Control objControle)
        {
            myControles_Validados.RemoveAll(c => c.Controle == objControle);
        }

        /// <summary>
        /// Empties the list. A run after this checks no fields and returns only the outcome of
        /// CALTARIX_Validar.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            myControles_Validados.Clear();
        }
        


        /// <summary>
        /// Shows the warning with the default text RES_LBL_00036 when the run fails.
        /// </summary>
        public bool CALTARIX_Executar_Validacao()
        {
            return _Executar_Validar(true, Compartilhado.RES_LBL_00036);
        }

        /// <summary>
        /// The caller decides whether a failed run shows the warning; the automatic triggers pass
        /// false.
        /// </summary>
        public bool CALTARIX_Executar_Validacao(bool bExibir_Mensagem_Aviso)
        {
            return _Executar_Validar(bExibir_Mensagem_Aviso, Compartilhado.RES_LBL_00036);
        }

        /// <summary>
        /// Lets the caller supply the warning text, which is used for both a form-level failure and
        /// a field failure.
        /// </summary>
        public bool CALTARIX_Executar_Validacao(bool bExibir_Mensagem_Aviso, string sMensagem_Aviso)
        {
            return _Executar_Validar(bExibir_Mensagem_Aviso, sMensagem_Aviso);
        }

        /// <summary>
        /// Order matters. The form-level CALTARIX_Validar handlers run first. If they set Sucesso
        /// to false, the per-field checks are skipped and the icons from the previous run stay on
        /// screen. A handler's change to Exibir_Mensagens affects only that early warning; the
        /// per-field warning below follows bExibir_Mensagem_Aviso.
        /// </summary>
        private bool _Executar_Validar(bool bExibir_Mensagem_Aviso, string sMensagem_Aviso)
        {
            // Fresh arguments on each run, so a Sucesso value from a previous run never carries
            // over.
            CALTARIXValidacao_ValidarEventArgs objEventArgs = new CALTARIXValidacao_ValidarEventArgs();

            objEventArgs.Exibir_Mensagens = bExibir_Mensagem_Aviso;
            // Sucesso starts true, so with no subscribers, or with no handler changing it, the run
            // goes on to the field checks.
            objEventArgs.Sucesso = true;

            // Every subscriber is invoked in turn on the same object, so a later handler can
            // overwrite a Sucesso value set by an earlier one.
            CALTARIX_Validar?.Invoke(this, objEventArgs);

            if(objEventArgs.Sucesso == false)
            {
                if (objEventArgs.Exibir_Mensagens)
                {
                    // With a parent form, the warning is shown with that form as owner; otherwise
                    // it is shown without an owner.
                    if (CALTARIX_ParentForm != null)
                    {
                        Mensagem.Exibir_Aviso(sMensagem_Aviso, CALTARIX_ParentForm);
                    }
                    else
                    {
                        Mensagem.Exibir_Aviso(sMensagem_Aviso);
                    }
                }
                return false;
            }
            // Reset before the loop, because the handlers in the loop only ever clear it; a run
            // with no failing field therefore returns true.
            myFlag_Sucesso_Validacao = true;
					
			// Removes all icons, including those on fields that now pass, because a passing field
			// gets no call that would clear its own icon.
			myDXErrorProvider.ClearErrors();

            // The loop never stops early, so every failing field gets its icon in one run.
            // Example: with three fields where the first and third are blank, both are marked and
            // the run returns false.
            foreach (clsControle_Validado objControleValidado in myControles_Validados)
            {
                _Validar_Controle(objControleValidado);
            }

            // The field-level warning appears once per run, not once per failing field.
            if (!myFlag_Sucesso_Validacao)
            {
                if (bExibir_Mensagem_Aviso)
                {
                    if (CALTARIX_ParentForm != null)
                    {
                        Mensagem.Exibir_Aviso(sMensagem_Aviso, CALTARIX_ParentForm);
                    }
                    else
                    {
                        Mensagem.Exibir_Aviso(sMensagem_Aviso);
                    }
                }
            }

            // True only when the form-level handlers and every checked field passed.
            return myFlag_Sucesso_Validacao;
        }

        /// <summary>
        /// Prepares and fires validation for one entry. The first chain picks the editor whose
        /// Validating event reaches the handler: the inner TextEdit of CALTARIXTextEditNumero, the
        /// description editor of a Persistencia control, the description editor of the Persistencia
        /// control nested in a Filtro, or otherwise the control itself.
        /// </summary>
        private void _Validar_Controle(clsControle_Validado objControle)
        {
            // Each branch removes the handler before adding it. This keeps exactly one
            // subscription even though this method runs again on every run, and removing a handler
            // that is not attached does nothing.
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
                objControle.Controle.Validating -= objControle_Validating;
                objControle.Controle.Validating += objControle_Validating;
                // With CausesValidation off on the hooked editor, WinForms does not validate the
                // control being left when focus moves onto this editor.
                objControle.Controle.CausesValidation = false;
            }

            // IsModified is set so the editor treats its value as edited. DoValidate then raises
            // Validating, which reaches objControle_Validating before this method returns.
            // SearchLookUpEdit and TimeEdit are tested before TextEdit because DevExpress derives
            // them from TextEdit. A registered control that matches none of these branches gets
            // the handler but no DoValidate call, so runs never check it.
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
        /// Runs once per control from the DoValidate calls. Composite controls raise this from an
        /// inner editor, so the sender is first mapped back to the registered control: the direct
        /// parent for CALTARIXTextEditNumero, three levels up for the Filtro controls, two levels
        /// up for the Persistencia controls. If none of those is registered, the sender itself is
        /// used.
        /// </summary>
        private void objControle_Validating(object sender, CancelEventArgs e)
        {
            CALTARIXValidacao_ValidandoCampoEventArgs objEventArgs = new CALTARIXValidacao_ValidandoCampoEventArgs();

            if ((sender as Control).Parent != null)
            {
                if ((sender as Control).Parent is CALTARIXTextEditNumero)
                {
                    objEventArgs.Controle_Validado = (sender as Control).Parent;
                }
                else
                {
                    Control objControle_Temp = null;
                    bool bAchou_Controle_Validado = false;

                    // Both lower ancestors are tested for null before the third level is read;
                    // reading it on a shallow editor would throw.
                    if ((sender as Control).Parent.Parent != null && (sender as Control).Parent.Parent.Parent != null)
                    {
                        if ((sender as Control).Parent.Parent.Parent is CALTARIXFiltro_Produto_Persistencia_Single)
                        {
                            objControle_Temp = (sender as Control).Parent.Parent.Parent;
                        }
                        else if ((sender as Control).Parent.Parent.Parent is CALTARIXFiltro_Cliente_Persistencia_Single)
                        {
                            objControle_Temp = (sender as Control).Parent.Parent.Parent;
                        }
                        else if ((sender as Control).Parent.Parent.Parent is CALTARIXFiltro_Fornecedor_Persistencia_Single)
                        {
                            objControle_Temp = (sender as Control).Parent.Parent.Parent;
                        }
                    }

                    // A Filtro ancestor counts only if that Filtro is itself registered; otherwise
                    // the two-level Persistencia test runs next.
                    if (objControle_Temp != null)
                    {
                        if (CALTARIX_Pegar_Controle_Validado(objControle_Temp) != null)
                        {
                            bAchou_Controle_Validado = true;
                        }
                    }

                    if(bAchou_Controle_Validado == false)
                    {
                        if ((sender as Control).Parent.Parent != null)
                        {
                            if ((sender as Control).Parent.Parent is CALTARIXPersistencia_Simples)
                            {
                                objControle_Temp = (sender as Control).Parent.Parent;
                            }
                            else if ((sender as Control).Parent.Parent is CALTARIXPersistencia_Single)
                            {
                                objControle_Temp = (sender as Control).Parent.Parent;
                            }
                        }

                        if (objControle_Temp != null)
                        {
                            if (CALTARIX_Pegar_Controle_Validado(objControle_Temp) != null)
                            {
                                bAchou_Controle_Validado = true;
                            }
                        }
                    }

                    // Example: a plain TextEdit inside a panel inside a group box resolves to
                    // itself, because none of its ancestors at these levels is a Persistencia or
                    // Filtro control.
                    if(bAchou_Controle_Validado)
                    {
                        objEventArgs.Controle_Validado = objControle_Temp;
                    }
                    else
                    {
                        objEventArgs.Controle_Validado = (sender as Control);
                    }
                }
            }
            else
            {
                // A sender with no parent is used as is.
                objEventArgs.Controle_Validado = (sender as Control);
            }

            // A resolved control that is no longer in the list is not checked.
            clsControle_Validado objControleValidado = CALTARIX_Pegar_Controle_Validado(objEventArgs.Controle_Validado);
            if (objControleValidado == null)
            {
                return;
            }
            // The handler sees both texts and can restore the registration text by copying
            // Mensagem_de_Erro_Original into Mensagem_de_Erro.
            objEventArgs.Mensagem_de_Erro_Original = objControleValidado.Mensagem_Erro_Validacao_Original;
            objEventArgs.Mensagem_de_Erro = objControleValidado.Mensagem_Erro_Validacao;

            // Every field starts with the built-in rule and icon. A handler may switch to
            // Apenas_Exibir_Mensagem or Cancelar_Validacao.
            objEventArgs.Tipo_Validacao = CALTARIXValidacao_ValidandoCampoEventArgs.eTipo_Validacao.Validar_e_Exibir_Mensagem;

            CALTARIX_ValidandoCampo?.Invoke(this, objEventArgs);

            // A handler that blanks the message gets the generic label without the field name, so
            // a failing field never carries empty error text.
            if (string.IsNullOrWhiteSpace(objEventArgs.Mensagem_de_Erro))
            {
                objEventArgs.Mensagem_de_Erro = Compartilhado.RES_LBL_00037;
            }

            CALTARIX_Setar_Mensagem_Erro(sender as Control, objEventArgs.Mensagem_de_Erro);

            // Built-in rules chosen by sender type. On failure, each branch sets e.Cancel, clears
            // the run flag, places the icon at Posicao_Icone_Erro with Tipo_Erro and returns. A
            // passing field gets nothing and relies on the ClearErrors at the start of the run.
            if (objEventArgs.Tipo_Validacao == CALTARIXValidacao_ValidandoCampoEventArgs.eTipo_Validacao.Validar_e_Exibir_Mensagem)
            {
                if (sender is CALTARIXFiltro_Produto_Persistencia_Single)
                {
                    if ((sender as CALTARIXFiltro_Produto_Persistencia_Single).CALTARIX_Produto == null)
                    {
                        e.Cancel = true;
                        myFlag_Sucesso_Validacao = false;

                        myDXErrorProvider.SetIconAlignment((sender as CALTARIXFiltro_Produto_Persistencia_Single), objEventArgs.Posicao_Icone_Erro);
                        myDXErrorProvider.SetError((sender as CALTARIXFiltro_Produto_Persistencia_Single), objEventArgs.Mensagem_de_Erro, objEventArgs.Tipo_Erro);
                        return;
                    }
                }
                else if (sender is CALTARIXFiltro_Cliente_Persistencia_Single)
                {
                    if ((sender as CALTARIXFiltro_Cliente_Persistencia_Single).CALTARIX_Cliente == null)
                    {
                        e.Cancel = true;
                        myFlag_Sucesso_Validacao = false;

                        myDXErrorProvider.SetIconAlignment((sender as CALTARIXFiltro_Cliente_Persistencia_Single), objEventArgs.Posicao_Icone_Erro);
                        myDXErrorProvider.SetError((sender as CALTARIXFiltro_Cliente_Persistencia_Single), objEventArgs.Mensagem_de_Erro, objEventArgs.Tipo_Erro);
                        return;
                    }
                }
                else if (sender is CALTARIXFiltro_Fornecedor_Persistencia_Single)
                {
                    if ((sender as CALTARIXFiltro_Fornecedor_Persistencia_Single).CALTARIX_Fornecedor == null)
                    {
                        e.Cancel = true;
                        myFlag_Sucesso_Validacao = false;

                        myDXErrorProvider.SetIconAlignment((sender as CALTARIXFiltro_Fornecedor_Persistencia_Single), objEventArgs.Posicao_Icone_Erro);
                        myDXErrorProvider.SetError((sender as CALTARIXFiltro_Fornecedor_Persistencia_Single), objEventArgs.Mensagem_de_Erro, objEventArgs.Tipo_Erro);
                        return;
                    }
                }
                else if (sender is SearchLookUpEdit)
                {
                    SearchLookUpEdit objControle = sender as SearchLookUpEdit;

                    // A SearchLookUpEdit fails only when EditValue is null; any non-null value
                    // passes.
                    if (objControle.EditValue == null)
                    {
                        e.Cancel = true;
                        myFlag_Sucesso_Validacao = false;

                        myDXErrorProvider.SetIconAlignment(objControle, objEventArgs.Posicao_Icone_Erro);
                        myDXErrorProvider.SetError(objControle, objEventArgs.Mensagem_de_Erro, objEventArgs.Tipo_Erro);
                        return;
                    }
                }
                else if (sender is TimeEdit)
                {
                    TimeEdit objControle = sender as TimeEdit;

                    // Midnight counts as empty, and seconds are ignored: 00:00:45 formats as
                    // "00:00" and fails, while 00:01 passes.
                    if (objControle.Time.ToString("HH:mm") == "00:00")
                    {
                        e.Cancel = true;
                        myFlag_Sucesso_Validacao = false;

                        myDXErrorProvider.SetIconAlignment(objControle, objEventArgs.Posicao_Icone_Erro);
                        myDXErrorProvider.SetError(objControle, objEventArgs.Mensagem_de_Erro, objEventArgs.Tipo_Erro);
                        return;
                    }
                }
                else if (sender is TextEdit)
                {
                    // Within this branch, the CALTARIXTextEditNumero parent test comes first, then
                    // the two Persistencia grandparent tests. Only a TextEdit that matches none of
                    // them uses its own list entry.
                    TextEdit objControle = sender as TextEdit;

                    // This is the inner editor of CALTARIXTextEditNumero, and its value must be
                    // above zero. "0" and "-5" fail. The text is parsed with the current culture.
                    if (objControle.Parent is CALTARIXTextEditNumero)
                    {
                        if (Convert.ToDouble(objControle.Text) <= 0)
                        {
                            e.Cancel = true;
                            myFlag_Sucesso_Validacao = false;

                            myDXErrorProvider.SetIconAlignment(objControle, objEventArgs.Posicao_Icone_Erro);
                            myDXErrorProvider.SetError(objControle, objEventArgs.Mensagem_de_Erro, objEventArgs.Tipo_Erro);
                            return;
                        }
                    }
                    else if (objControle.Parent?.Parent is CALTARIXPersistencia_Simples)
                    {
                        // A Persistencia control fails when its CALTARIX_Chave_Primaria is blank
                        // or whitespace. The icon goes on the inner editor that raised the event,
                        // not on the Persistencia control.
                        if (string.IsNullOrWhiteSpace((objControle.Parent.Parent as CALTARIXPersistencia_Simples).CALTARIX_Chave_Primaria))
                        {
                            e.Cancel = true;
                            myFlag_Sucesso_Validacao = false;

                            myDXErrorProvider.SetIconAlignment(objControle, objEventArgs.Posicao_Icone_Erro);
                            myDXErrorProvider.SetError(objControle, objEventArgs.Mensagem_de_Erro, objEventArgs.Tipo_Erro);
                            return;
                        }
                    }
                    else if (objControle.Parent?.Parent is CALTARIXPersistencia_Single)
                    {
                        if (string.IsNullOrWhiteSpace((objControle.Parent.Parent as CALTARIXPersistencia_Single).CALTARIX_Chave_Primaria))
                        {
                            e.Cancel = true;
                            myFlag_Sucesso_Validacao = false;

                            myDXErrorProvider.SetIconAlignment(objControle, objEventArgs.Posicao_Icone_Erro);
                            myDXErrorProvider.SetError(objControle, objEventArgs.Mensagem_de_Erro, objEventArgs.Tipo_Erro);
                            return;
                        }
                    }
                    else
                    {
                        // A plain TextEdit defaults to the blank-text rule; only an entry
                        // registered through the numeric overload switches to the range check.
                        bool bValidarTextoVazio = true;

                        // The entry is looked up by the sender itself, so numeric mode applies
                        // only to a TextEdit registered directly, not to one inside a composite
                        // control.
                        clsControle_Validado objControleValidado_TextEdit = myControles_Validados.FirstOrDefault(c => c.Controle == objControle);

                        if (objControleValidado_TextEdit != null)
                        {
                            if (objControleValidado_TextEdit.Eh_TextEdit_Numerico)
                            {
                                bValidarTextoVazio = false;
                            }
                        }

                        if (!bValidarTextoVazio)
                        {
                            // Starts false, so a value that does not parse fails in every mode.
                            bool bValorValido = false;

                            // Convert.ToString turns a null EditValue into an empty string, which
                            // never parses, so an empty numeric field fails in every mode. Parsing
                            // uses the current culture. Example with Aceita_Maior_Igual_Zero: 0
                            // passes, -0.5 fails, "abc" fails.
                            if (objControleValidado_TextEdit.TextEdit_Numerico_Tipo_Validacao == clsControle_Validado.eTextEdit_Numerico.Aceita_Qualquer_Numero)
                            {
                                bValorValido = double.TryParse(Convert.ToString(objControle.EditValue), out _);
                            }
                            else if (objControleValidado_TextEdit.TextEdit_Numerico_Tipo_Validacao == clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Zero)
                            {
                                // The strict modes exclude zero: with Aceita_Maior_Zero, 0 fails
                                // and 0.01 passes; with Aceita_Menor_Zero, 0 fails and -1 passes.
                                bValorValido = double.TryParse(Convert.ToString(objControle.EditValue), out double dValor) && dValor > 0;
                            }
                            else if (objControleValidado_TextEdit.TextEdit_Numerico_Tipo_Validacao == clsControle_Validado.eTextEdit_Numerico.Aceita_Menor_Zero)
                            {
                                bValorValido = double.TryParse(Convert.ToString(objControle.EditValue), out double dValor) && dValor < 0;
                            }
                            else if (objControleValidado_TextEdit.TextEdit_Numerico_Tipo_Validacao == clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Igual_Zero)
                            {
                                bValorValido = double.TryParse(Convert.ToString(objControle.EditValue), out double dValor) && dValor >= 0;
                            }
                            else if (objControleValidado_TextEdit.TextEdit_Numerico_Tipo_Validacao == clsControle_Validado.eTextEdit_Numerico.Aceita_Menor_Igual_Zero)
                            {
                                bValorValido = double.TryParse(Convert.ToString(objControle.EditValue), out double dValor) && dValor <= 0;
                            }

                            if (!bValorValido)
                            {
                                e.Cancel = true;
                                myFlag_Sucesso_Validacao = false;

                                myDXErrorProvider.SetIconAlignment(objControle, objEventArgs.Posicao_Icone_Erro);
                                myDXErrorProvider.SetError(objControle, objEventArgs.Mensagem_de_Erro, objEventArgs.Tipo_Erro);
                                return;
                            }
                        }
                        else if (string.IsNullOrWhiteSpace(objControle.Text))
                        {
                            e.Cancel = true;
                            myFlag_Sucesso_Validacao = false;

                            myDXErrorProvider.SetIconAlignment(objControle, objEventArgs.Posicao_Icone_Erro);
                            myDXErrorProvider.SetError(objControle, objEventArgs.Mensagem_de_Erro, objEventArgs.Tipo_Erro);
                            return;
                        }
                    }
                }
                else if (sender is MemoEdit)
                {
                    MemoEdit objControle = sender as MemoEdit;

                    // Same blank-text rule as for plain TextEdits.
                    if (string.IsNullOrWhiteSpace(objControle.Text))
                    {
                        e.Cancel = true;
                        myFlag_Sucesso_Validacao = false;

                        myDXErrorProvider.SetIconAlignment(objControle, objEventArgs.Posicao_Icone_Erro);
                        myDXErrorProvider.SetError(objControle, objEventArgs.Mensagem_de_Erro, objEventArgs.Tipo_Erro);
                        return;
                    }
                }
                else if (sender is RadioGroup)
                {
                    RadioGroup objControle = sender as RadioGroup;

                    // -1 means no item is selected; any selected item passes, whatever its value.
                    if (objControle.SelectedIndex == -1)
                    {
                        e.Cancel = true;
                        myFlag_Sucesso_Validacao = false;

                        myDXErrorProvider.SetIconAlignment(objControle, objEventArgs.Posicao_Icone_Erro);
                        myDXErrorProvider.SetError(objControle, objEventArgs.Mensagem_de_Erro, objEventArgs.Tipo_Erro);
                        return;
                    }
                }
            }
            else
            {
                // The handler has declared the field invalid. The run fails, and the icon is shown
                // with no built-in check and without setting e.Cancel. For a composite control,
                // the icon goes on the inner editor that raised the event.
                if (objEventArgs.Tipo_Validacao == CALTARIXValidacao_ValidandoCampoEventArgs.eTipo_Validacao.Apenas_Exibir_Mensagem)
                {
                    myFlag_Sucesso_Validacao = false;

                    myDXErrorProvider.SetIconAlignment(sender as Control, objEventArgs.Posicao_Icone_Erro);
                    myDXErrorProvider.SetError(sender as Control, objEventArgs.Mensagem_de_Erro, objEventArgs.Tipo_Erro);
                    return;
                }
                else if (objEventArgs.Tipo_Validacao == CALTARIXValidacao_ValidandoCampoEventArgs.eTipo_Validacao.Cancelar_Validacao)
                {
                    myDXErrorProvider.SetError(sender as Control, objEventArgs.Mensagem_de_Erro, ErrorType.None);
                }
            }
        }

        /// <summary>
        /// Subscribes (bAdicionar true) or unsubscribes the event that starts a silent run for this
        /// control type. That is LostFocus for text, time and memo editors and for the inner editor
        /// of CALTARIXTextEditNumero, EditValueChanged for SearchLookUpEdit and RadioGroup, and the
        /// load and unload events for Persistencia and Filtro controls. Types are tested in order
        /// and the first match wins; a control of another type gets no automatic trigger.
        /// </summary>
        private void _Registrar_Auto_Validacao(Control objControle, bool bAdicionar)
        {
            if (objControle is CALTARIXTextEditNumero)
            {
                if (bAdicionar)
                {
                    (objControle as CALTARIXTextEditNumero).Controle_TextEdit.LostFocus += Controle_LostFocus;
                }
                else
                {
                    (objControle as CALTARIXTextEditNumero).Controle_TextEdit.LostFocus -= Controle_LostFocus;
                }
            }
            else if (objControle is CALTARIXFiltro_Produto_Persistencia_Single)
            {
                // Filtro controls are hooked through the Persistencia control they contain, not
                // through the Filtro itself.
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
                // Tested before TextEdit, so a SearchLookUpEdit starts a run when its value
                // changes rather than when it loses focus.
                if (bAdicionar)
                {
                    (objControle as SearchLookUpEdit).EditValueChanged += Controle_EditValueChanged;
                }
                else
                {
                    (objControle as SearchLookUpEdit).EditValueChanged -= Controle_EditValueChanged;
                }
            }
            else if (objControle is TimeEdit)
            {
                if (bAdicionar)
                {
                    (objControle as TimeEdit).LostFocus += Controle_LostFocus;
                }
                else
                {
                    (objControle as TimeEdit).LostFocus -= Controle_LostFocus;
                }
            }
            else if (objControle is TextEdit)
            {
                if (bAdicionar)
                {
                    (objControle as TextEdit).LostFocus += Controle_LostFocus;
                }
                else
                {
                    (objControle as TextEdit).LostFocus -= Controle_LostFocus;
                }
            }
            else if (objControle is MemoEdit)
            {
                if (bAdicionar)
                {
                    (objControle as MemoEdit).LostFocus += Controle_LostFocus;
                }
                else
                {
                    (objControle as MemoEdit).LostFocus -= Controle_LostFocus;
                }
            }
            else if (objControle is RadioGroup)
            {
                if (bAdicionar)
                {
                    (objControle as RadioGroup).EditValueChanged += Controle_EditValueChanged;
                }
                else
                {
                    (objControle as RadioGroup).EditValueChanged -= Controle_EditValueChanged;
                }
            }
            else if (objControle is ComboBoxEdit)
            {
                if (bAdicionar)
                {
                    (objControle as ComboBoxEdit).EditValueChanged += Controle_EditValueChanged;
                }
                else
                {
                    (objControle as ComboBoxEdit).EditValueChanged -= Controle_EditValueChanged;
                }
            }
        }

        /// <summary>
        /// Every automatic trigger re-validates all registered controls with no warning, and it
        /// raises CALTARIX_Validar each time. Form handlers should respect Exibir_Mensagens, which
        /// is false here, before showing anything.
        /// </summary>
        private void Controle_EditValueChanged(object sender, EventArgs e)
        {
            CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Starts a silent run when a Persistencia or Filtro control raises its unload event.
        /// </summary>
        private void Controle_CALTARIXPersistencia_Descarregar(object sender, EventArgs e)
        {
            CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Hooked to the load event of every Persistencia and Filtro type, not only
        /// CALTARIXPersistencia_Simples.
        /// </summary>
        private void Controle_CALTARIXPersistencia_Simples_Carregou(object sender, EventArgs e)
        {
            CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Hooked to LostFocus of TextEdit, TimeEdit and MemoEdit controls and of the inner editor
        /// of CALTARIXTextEditNumero. Leaving one field refreshes the icons of all registered
        /// fields, so other blank fields are marked as well.
        /// </summary>
        private void Controle_LostFocus(object sender, EventArgs e)
        {
            CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose(); the base class handles
        /// the rest.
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
        /// Called by both constructors before the component is used.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }

        /// <summary>
        /// One registration: the control, its current and original messages, and, for TextEdits
        /// added through the numeric overload, the range mode.
        /// </summary>
        public class clsControle_Validado
        {
            /// <summary>
            /// Range modes are read only when Eh_TextEdit_Numerico is true. Each needs a value that
            /// parses as double, and all but Aceita_Qualquer_Numero also compare that value with
            /// zero.
            /// </summary>
            public enum eTextEdit_Numerico
            {
                Aceita_Qualquer_Numero,
                Aceita_Maior_Zero,
                Aceita_Maior_Igual_Zero,
                Aceita_Menor_Zero,
                Aceita_Menor_Igual_Zero
            }

            public Control Controle { get; set; }

            /// <summary>
            /// Text attached to the error icon; CALTARIX_ValidandoCampo handlers can replace it
            /// during a run.
            /// </summary>
            public string Mensagem_Erro_Validacao { get; set; } = string.Empty;

            /// <summary>
            /// Text built at registration from the label and field name.
            /// </summary>
            public string Mensagem_Erro_Validacao_Original { get; set; } = string.Empty;

            public bool Permite_Liberacao { get; set; }

            /// <summary>
            /// True only for entries created by the numeric overload.
            /// </summary>
            public bool Eh_TextEdit_Numerico { get; set; }

            /// <summary>
            /// Applies to entries whose mode is never set; the plain overload leaves this value in
            /// place, but it is not read for those entries.
            /// </summary>
            public eTextEdit_Numerico TextEdit_Numerico_Tipo_Validacao { get; set; } = eTextEdit_Numerico.Aceita_Maior_Zero;

            public string ID_Diretiva { get; set; } = string.Empty;
        }



        /// <summary>
        /// Arguments for CALTARIX_Validar, shared by all of its handlers within one run.
        /// </summary>
        public class CALTARIXValidacao_ValidarEventArgs : EventArgs
        {
            /// <summary>
            /// Se tiver erro, retorna falso
            /// </summary>
            public bool Sucesso { get; set; }

            /// <summary>
            /// The run overwrites this default with its own bExibir_Mensagem_Aviso before raising
            /// the event.
            /// </summary>
            public bool Exibir_Mensagens { get; set; } = true;
        }

        /// <summary>
        /// Arguments for CALTARIX_ValidandoCampo. There is one instance per field per run, and the
        /// handler's changes decide how objControle_Validating treats the field.
        /// </summary>
        public class CALTARIXValidacao_ValidandoCampoEventArgs : EventArgs
        {
            /// <summary>
            /// The registered control the event refers to. For a composite control this is the
            /// outer control, not the inner editor that raised Validating.
            /// </summary>
            public Control Controle_Validado { get; set; }

            public eTipo_Validacao Tipo_Validacao { get; set; } = eTipo_Validacao.Validar_e_Exibir_Mensagem;

            /// <summary>
            /// Where the icon is placed beside the field when it fails.
            /// </summary>
            public ErrorIconAlignment Posicao_Icone_Erro { get; set; } = ErrorIconAlignment.MiddleLeft;

            /// <summary>
            /// Handlers can set the icon type, but only code in this assembly can read it back.
            /// </summary>
            public ErrorType Tipo_Erro { internal get; set; } = ErrorType.Critical;

            /// <summary>
            /// Holds the current message when the event is raised and is stored afterwards; a blank
            /// value becomes the generic label.
            /// </summary>
            public string Mensagem_de_Erro { get; set; } = string.Empty;

            public string Mensagem_de_Erro_Original { get; set; } = string.Empty;



            /// <summary>
            /// Values start at 1, so the enum's zero default matches no member; the property
            /// initializer sets Validar_e_Exibir_Mensagem instead.
            /// </summary>
            public enum eTipo_Validacao
            {
                /// <summary>
                /// Apply the built-in rule for the editor type and mark the field if it fails.
                /// </summary>
                Validar_e_Exibir_Mensagem = 1,
                /// <summary>
                /// Mark the field as failed without running the built-in rule.
                /// </summary>
                Apenas_Exibir_Mensagem = 2,
                /// <summary>
                /// Treat the field as passed.
                /// </summary>
                Cancelar_Validacao = 3
            }
        }
    }
}
