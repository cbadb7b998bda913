/*
 * Runs one step of a product generator wizard: it shows progress panels and, in the main area,
 * either a summary (once all attributes are filled) or one editor chosen by the current
 * attribute's value type. Navigator buttons and each editor's Valor_Selecionado lead to DoProximo.
 * DoProximo validates the editor held in xtraUserControl_Main, adds a clsPreenchimento to the
 * shared Gerador, applies any flow interception events and then raises Proximo or Finalizar. Going
 * back removes the last filled entry and raises Anterior, or raises Reiniciar if nothing was
 * filled. The content is chosen once, in the constructor, and is not rebuilt when the Gerador
 * changes.
 */
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Gerador;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using BriveVan.Negocios.Gerador_Produto;

namespace BriveVan.Utilitario.Gerador_Produto
{
    public partial class uscGerador_Produto_Atributo : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Shared with the progress panels and editors; this control reads its current attribute
        /// and writes filled values into it.
        /// </summary>
        private Negocios.Gerador_Produto.Gerador myGerador = null;
        private uscProgresso_Step myUscProgresso_Step = null;
        private uscProgresso_TAG myUscProgresso_TAG = null;
        /// <summary>
        /// Only used to hide the Next button on the summary screen.
        /// </summary>
        private bool myModo_Teste = false;

        /// <summary>
        /// Host notifications: Proximo after an attribute is filled, Finalizar after the summary
        /// validates, Anterior after the last entry is undone, Reiniciar when there is nothing to
        /// undo, Cancelar forwarded from the navigator.
        /// </summary>
        public event EventHandler<EventArgs> Proximo = null;
        public event EventHandler<EventArgs> Anterior = null;
        public event EventHandler<EventArgs> Cancelar = null;
        public event EventHandler<EventArgs> Finalizar = null;
        public event EventHandler<EventArgs> Reiniciar = null;

        public uscGerador_Produto_Atributo(Negocios.Gerador_Produto.Gerador gerador, bool bModo_Teste = false)
        {
            myGerador = gerador;
            myModo_Teste = bModo_Teste;

            // Must run first, because Inicializar_Componentes adds children to the designer
            // panels, which are null until this call.
            InitializeComponent();

            Inicializar_Componentes();

            uscNavegador.Cancelar += (s, e) =>
            {
                Cancelar?.Invoke(this, EventArgs.Empty);
            };

            uscNavegador.Proximo += (s, e) =>
            {
                DoProximo();
            };

            uscNavegador.Anterior += (s, e) =>
            {
                DoAnterior();
            };
        }

        void Inicializar_Componentes()
        {
            myUscProgresso_Step = new uscProgresso_Step(myGerador);
            myUscProgresso_Step.Dock = DockStyle.Fill;
            xtraUserControl_Step.Controls.Add(myUscProgresso_Step);

            myUscProgresso_TAG = new uscProgresso_TAG(myGerador);
            myUscProgresso_TAG.Dock = DockStyle.Fill;
            xtraUserControl_Top.Controls.Add(myUscProgresso_TAG);

            // The checks here must match those in _DoProximo, which casts Controls[0] to the
            // editor type chosen by the same conditions.
            if (myGerador.Todos_Atributos_Preenchidos)
            {
                var _Resumo = new uscGerador_Produto_Atributo_Resumo(myGerador);

                _Resumo.Dock = DockStyle.Fill;
                xtraUserControl_Main.Controls.Add(_Resumo);

                // In test mode the summary cannot be confirmed, so Finalizar is never raised from
                // it.
                if (myModo_Teste) uscNavegador.SimpleButton_Proximo.Visible = false;
            }
            else
            {
                if (myGerador.Atributo_Atual.Item.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Numerico)
                {
                    var _Numerico = new uscGerador_Produto_Atributo_Numerico(myGerador);
                    _Numerico.Dock = DockStyle.Fill;
                    // Picking a value in the editor advances at once, just as pressing Next does.
                    _Numerico.Valor_Selecionado += (s, e) =>
                    {
                        DoProximo();
                    };

                    xtraUserControl_Main.Controls.Add(_Numerico);
                    // Puts the cursor in the number box so the user can type without clicking.
                    _Numerico.TextNumero.Focus();
                }
                else if (myGerador.Atributo_Atual.Item.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Lista_Valores)
                {
                    var _Listagem = new uscGerador_Produto_Atributo_Listagem(myGerador);
                    _Listagem.Dock = DockStyle.Fill;
                    _Listagem.Valor_Selecionado += (s, e) =>
                    {
                        DoProximo();
                    };

                    xtraUserControl_Main.Controls.Add(_Listagem);
                }
                else if (myGerador.Atributo_Atual.Item.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Produto_Relacionado)
                {
                    var _Produto = new uscGerador_Produto_Atributo_Produto(myGerador);
                    _Produto.Dock = DockStyle.Fill;
                    _Produto.Valor_Selecionado += (s, e) =>
                    {
                        DoProximo();
                    };

                    xtraUserControl_Main.Controls.Add(_Produto);
                }
            }
        }

        private void DoAnterior()
        {
            // Preenchimento works as a stack: removing the last item undoes the most recent
            // attribute, so with 3 entries index 2 is removed and 2 remain.
            if (myGerador.Preenchimento.Count > 0)
            {
                myGerador.Preenchimento.RemoveAt(myGerador.Preenchimento.Count - 1);

                Anterior?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                // Nothing left to undo, so the host is asked to start over.
                Reiniciar?.Invoke(this, EventArgs.Empty);
            }
        }

        private void DoProximo()
        {
            // On any exception both busy indicators are ended before the error is reported, so the
            // control is not left in the working state.
            try
            {
                _DoProximo();
            }
            catch (Exception ex)
            {
                this.CALTARIX_Trabalho_Descansar();
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
        }

        private void _DoProximo()
        {
            // Busy state is ended at the next Descansar call, before any message is shown.
            this.CALTARIX_Trabalho_Iniciar();

            // bOk decides whether to advance, sMotivo holds the reason to show, eEventos holds
            // events from numeric validation, and bLiberado_Volta marks the summary path.
            bool bOk = false;
            string sMotivo = string.Empty;
            List<clsInterceptacao_Fluxo_Eventos> eEventos = new List<clsInterceptacao_Fluxo_Eventos>();
            bool bLiberado_Volta = false;

            if (myGerador.Todos_Atributos_Preenchidos)
            {
                // Controls[0] is the single child added in Inicializar_Componentes.
                var _Resumo = xtraUserControl_Main.Controls[0] as uscGerador_Produto_Atributo_Resumo;
                if (_Resumo.Validar(out sMotivo))
                {
                    bLiberado_Volta = true;
                    bOk = true;
                }
            }
            else
            {
                if (myGerador.Atributo_Atual.Item.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Numerico)
                {
                    var _Numerico = xtraUserControl_Main.Controls[0] as uscGerador_Produto_Atributo_Numerico;

                    // Only the numeric editor returns interception events; the others return a
                    // reason, so eEventos stays empty for them.
                    if (_Numerico.Validar(out eEventos))
                    {
                        // The entry pairs the current attribute with the value read from the
                        // editor, and Preencher records it in the Gerador.
                        var _Preenchimento = new Negocios.Gerador_Produto.Gerador.clsPreenchimento();
                        _Preenchimento.Atributo = myGerador.Atributo_Atual.Item;
                        _Numerico.Preencher_Valor(_Preenchimento);

                        myGerador.Preencher(_Preenchimento);

                        bOk = true;
                    }
                }
                else if (myGerador.Atributo_Atual.Item.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Lista_Valores)
                {
                    var _Listagem = xtraUserControl_Main.Controls[0] as uscGerador_Produto_Atributo_Listagem;

                    if (_Listagem.Validar(out sMotivo))
                    {
                        var _Preenchimento = new Negocios.Gerador_Produto.Gerador.clsPreenchimento();
                        _Preenchimento.Atributo = myGerador.Atributo_Atual.Item;
                        _Listagem.Preencher_Valor(_Preenchimento);

                        myGerador.Preencher(_Preenchimento);

                        bOk = true;
                    }
                }
                else if (myGerador.Atributo_Atual.Item.Tipo_Valor == clsGerador_Produto_Atributo.eTipoValor.Produto_Relacionado)
                {
                    var _Produto = xtraUserControl_Main.Controls[0] as uscGerador_Produto_Atributo_Produto;

                    if (_Produto.Validar(out sMotivo))
                    {
                        var _Preenchimento = new Negocios.Gerador_Produto.Gerador.clsPreenchimento();
                        _Preenchimento.Atributo = myGerador.Atributo_Atual.Item;
                        _Produto.Preencher_Valor(_Preenchimento);

                        myGerador.Preencher(_Preenchimento);

                        bOk = true;
                    }
                }
            }

            // Ended here so that warnings and the security check below run outside the busy state.
            this.CALTARIX_Trabalho_Descansar();

            // The events are handled only when there is exactly one. Exibir_Alerta shows its
            // description and proceeds. Nao_Permitido with no directive blocks and shows its
            // description. Any other single event goes to Util.Seguranca.
            if (eEventos.Count > 0)
            {
                // With two or more events this flag stays false, so bOk and sMotivo keep the
                // values set by validation.
                var bDefinir_Motivo_Como_Aberto = false;

                if (eEventos.Count == 1)
                {
                    if (eEventos[0].Tipo == clsInterceptacao_Fluxo_Eventos.eRestricao.Exibir_Alerta)
                    {
                        sMotivo = eEventos[0].Descricao;
                        // Even if validation failed, an alert lets the step go on; its text is
                        // shown as a warning before moving on.
                        bOk = true;
                    }
                    else if (eEventos[0].Tipo == clsInterceptacao_Fluxo_Eventos.eRestricao.Nao_Permitido && eEventos[0].Diretiva_Associada.IsNullOrWhiteSpace())
                    {
                        sMotivo = eEventos[0].Descricao;
                        bOk = false;
                    }
                    else
                    {
                        bDefinir_Motivo_Como_Aberto = true;
                    }
                }

                if (bDefinir_Motivo_Como_Aberto)
                {
                    // The caller name is built from the type and method, for example
                    // "BriveVan.Utilitario.Gerador_Produto.uscGerador_Produto_Atributo._DoProximo()".
                    var _ex = Util.Seguranca.Processar_Eventos_Interceptacao_Fluxo(eEventos, GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()");
                    // A null result means the flow is allowed. sMotivo is cleared in both cases,
                    // so no extra warning comes from this path.
                    if (_ex == null)
                    {
                        sMotivo = string.Empty;
                        bOk = true;
                    }
                    else
                    {
                        sMotivo = string.Empty;
                        bOk = false;
                    }
                }
            }

            // Example: one Exibir_Alerta event gives bOk true and a non-empty sMotivo, so the
            // warning is shown and then Proximo is raised.
            if (bOk)
            {
                if (sMotivo.IsNullOrWhiteSpace() == false) Util.Mensagem.Exibir_Aviso(sMotivo, this);

                // bLiberado_Volta is set only on the summary path, so attribute steps always raise
                // Proximo.
                if (bLiberado_Volta) Finalizar?.Invoke(this, EventArgs.Empty);
                else Proximo?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                // Shows the reason from the editor's validation or from the event's description.
                Util.Mensagem.Exibir_Aviso(sMotivo, this);
            }
        }
    }
}
