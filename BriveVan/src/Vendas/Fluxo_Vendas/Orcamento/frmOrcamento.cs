/*
 * Edits a sales quote (orçamento) in a tabbed form whose pages are built as user controls, only
 * when first selected, and hold one shared business object, myOrcamento. Novo or Carregar fill
 * that object and the Geral page, reset the set of loaded pages and load whichever page is
 * selected. Item edits raise pending flags for totals and parcels, which are settled when leaving
 * the Itens page, opening Duplicatas or saving. Before closing, duplicating, revising or saving,
 * the Duplicatas, Transporte and Outros pages push their screen values into the object with
 * Aplicar, so its Alterado flag and validation see what is on screen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CALTARIX.Extensions;
using BriveVan._Painel_Controle.Eventos;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Orcamento;
using BriveVan.Objetos;

namespace BriveVan.Vendas.Fluxo_Vendas.Orcamento
{
    public partial class frmOrcamento : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The one quote object shared by every page control; null until Novo or Carregar succeeds,
        /// and most handlers return early while it is null.
        /// </summary>
        private Negocios.Vendas.Orcamento.Orcamento myOrcamento;

        /// <summary>
        /// Page controls are created lazily and kept for the life of the form, except that
        /// Reiniciar_Abas disposes them all and sets every field back to null.
        /// </summary>
        private uscOrcamento_Geral myUscOrcamento_Geral;
        private uscOrcamento_Itens myUscOrcamento_Itens;
        private uscOrcamento_Outros myUscOrcamento_Outros;
        private uscOrcamento_Comissao myUscOrcamento_Comissao;
        private uscOrcamento_CRM myUscOrcamento_CRM;
        private uscOrcamento_Duplicatas myUscOrcamento_Duplicatas;
        private uscOrcamento_Transporte_Obs myUscOrcamento_Transporte_Obs;
        private uscOrcamento_Anexos myUscOrcamento_Anexos;
        private uscEventos_Log myUscOrcamento_Log;

        /// <summary>
        /// Holds the layout groups (tab pages) whose control has loaded the current quote;
        /// Carregar_Aba skips pages found here, and Novo, Carregar and Reiniciar_Abas clear it so
        /// pages reload on their next selection.
        /// </summary>
        private HashSet<object> myAbas_Carregadas = new HashSet<object>();
        /// <summary>
        /// Current edit mode: Carregar drops it to false for a revised quote and Duplicar raises it
        /// to true for the copy.
        /// </summary>
        private bool myEditavel;
        /// <summary>
        /// Mode requested by the caller, never changed afterwards; only the Duplicar button reads
        /// it.
        /// </summary>
        private bool myAbertura_Editavel;
        /// <summary>
        /// True for a quote not yet in the database; it makes the Duplicatas page call Novo instead
        /// of Carregar.
        /// </summary>
        private bool myInclusao;
        /// <summary>
        /// Set after any successful save or CRM history write, so closing by any route returns
        /// DialogResult.OK.
        /// </summary>
        private bool myGravou;
        /// <summary>
        /// Set only by Salvar e Fechar, so the unsaved-changes question is skipped for a close that
        /// just saved.
        /// </summary>
        private bool myFechando_Gravado;
        /// <summary>
        /// Both flags are raised by the Itens control's change event; totals are refreshed when
        /// leaving the Itens page and parcels are refitted by Refazer_Parcelas_Pendentes.
        /// </summary>
        private bool myTotais_Pendentes;
        private bool myParcelas_Pendentes;

        /// <summary>
        /// Static, so it is shared by every instance of this form and the rounding warning appears
        /// at most once while the process runs.
        /// </summary>
        private static bool myCasas_Conferidas;

        /// <summary>
        /// Both mode fields start from the same value; InitializeComponent must run before
        /// Inicializar_Componentes, which sets texts and icons on the designer buttons and hides
        /// the buttons that need a quote.
        /// </summary>
        public frmOrcamento(bool bEditavel)
        {
            this.myEditavel = bEditavel;
            this.myAbertura_Editavel = bEditavel;

            this.InitializeComponent();
            this.Inicializar_Componentes();

            // botão Fechar
            this.simpleButton_Fechar.Click += (s, e) =>
            {
                // Returns OK if anything was saved during this session of the form, even when the
                // latest edits were discarded.
                this.DialogResult = this.myGravou ? DialogResult.OK : DialogResult.Cancel;
                this.Close();
            };

            // pergunta antes de fechar, se tem alteração não salva
            this.FormClosing += (s, e) =>
            {
                // No question for a close that follows Salvar e Fechar, for a read-only form, or
                // before any quote is open.
                if (this.myFechando_Gravado || !this.myEditavel || this.myOrcamento == null)
                {
                    return;
                }

                // o que está na tela primeiro, para não perder anotado
                this.myUscOrcamento_Duplicatas?.Aplicar();
                this.myUscOrcamento_Transporte_Obs?.Aplicar();
                this.myUscOrcamento_Outros?.Aplicar();

                // Alterado is read after the three Aplicar calls, so edits still sitting in those
                // pages count as changes.
                if (!this.myOrcamento.Alterado)
                {
                    return;
                }

                // Any answer other than Yes cancels the close and keeps the form open.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Existem alterações não salvas. Deseja fechar mesmo assim?") != DialogResult.Yes)
                {
                    e.Cancel = true;
                }
            };

            // OK só após gravar
            this.FormClosing += (s, e) =>
            {
                // Registered after the question handler, so it runs second and sees e.Cancel
                // already decided; this covers closing by the window's own close box, where the
                // Fechar handler does not set DialogResult.
                if (!e.Cancel && this.myGravou)
                {
                    this.DialogResult = DialogResult.OK;
                }
            };

            // aba: carrega a página ao ser escolhida
            this.tabbedControlGroup1.SelectedPageChanged += (s, e) =>
            {
                // Leaving the Itens page applies pending totals and, when the Duplicatas page
                // exists, refits the parcels from the edited items.
                if (e.PrevPage == this.layoutControlGroup_Itens)
                {
                    this.Atualizar_Totais_Pendentes();
                }

                if (this.myEditavel && this.myOrcamento != null && e.Page == this.layoutControlGroup_Itens)
                {
                    // Pode_Editar_Itens returns an exception describing why items cannot be edited
                    // yet, or null; its message is shown as information, not as an error.
                    Exception exCampo = this.myOrcamento.Pode_Editar_Itens();
                    if (exCampo != null)
                    {
                        Util.Mensagem.Exibir_Informacao(exCampo.Message);
                        // The user is sent back to Geral and the return skips loading the Itens
                        // page, so its control is not built or filled on this attempt.
                        this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup_Geral;
                        return;
                    }
                }

                // Carregar_Aba ignores pages already loaded, so switching back and forth does not
                // reload them.
                this.Carregar_Aba(e.Page);
            };

            // botões do rodapé
            this.simpleButton_Duplicar.Click += (s, e) =>
            {
                this.Duplicar();
            };

            this.simpleButton_Revisao.Click += (s, e) =>
            {
                this.Gerar_Revisao();
            };

            this.simpleButton_Salvar_Manter.Click += (s, e) =>
            {
                // After a successful save the quote is read back from the database, which also
                // refreshes the number and ID shown in the title and the buttons.
                if (this.Salvar(false))
                {
                    this.Recarregar();
                }
            };

            this.simpleButton_Salvar_Fechar.Click += (s, e) =>
            {
                if (this.Salvar(true))
                {
                    // Set before Close so the FormClosing question handler returns without asking.
                    this.myFechando_Gravado = true;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            };
        }

        #region "inicializar / abrir"

        private void Inicializar_Componentes()
        {
            // Text and icons come from the shared resource library; the designer texts are
            // overwritten here.
            this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(true);
            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_SVG.Atmos);

            this.simpleButton_Fechar.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00012;
            this.simpleButton_Fechar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_32.Fechar, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);

            this.simpleButton_Salvar_Manter.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00065;
            this.simpleButton_Salvar_Manter.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_32.Salvar, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);

            this.simpleButton_Salvar_Fechar.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00066;
            this.simpleButton_Salvar_Fechar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_32.Salvar_e_Fechar, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);

            this.simpleButton_Duplicar.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00062;
            this.simpleButton_Duplicar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_32.Copiar, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);

            // At this point no quote is loaded, so gravado is false and Duplicar and Gerar Revisão
            // start hidden; Novo, Carregar, Duplicar and Gerar_Revisao call this again once the
            // object exists.
            this.Ajustar_Botoes();
        }

        /// <summary>
        /// Button visibility follows the current state and must be called again whenever myEditavel
        /// or myOrcamento change.
        /// </summary>
        private void Ajustar_Botoes()
        {
            this.simpleButton_Salvar_Manter.Visible = this.myEditavel;
            this.simpleButton_Salvar_Fechar.Visible = this.myEditavel;

            // duplicar depende do aberto ser gravado, na base pelo ID
            bool gravado = this.myOrcamento != null && this.myOrcamento.Cabecalho.Orcamento.ID != int.MinValue;
            // int.MinValue in the ID marks a quote that has never been saved; the original mode is
            // used so a read-only opening never offers Duplicar.
            this.simpleButton_Duplicar.Visible = this.myAbertura_Editavel && gravado;

            // revisar só no que está em aberto, e só se a posição não bloquear
            this.simpleButton_Revisao.Visible = this.myEditavel && gravado && !this.myOrcamento.Revisado;
            // Gerar Revisão is shown only when editable, saved and not already revised; gravado
            // being true also guarantees myOrcamento is not null for the Revisado read.
            if (this.simpleButton_Revisao.Visible)
            {
                try
                {
                    // Posicao_Impede_Revisao may query the database; the button stays visible but
                    // is disabled when the quote's position blocks a revision.
                    this.simpleButton_Revisao.Enabled = !this.myOrcamento.Posicao_Impede_Revisao();
                }
                catch (Exception ex)
                {
                    // On failure the error is reported and Enabled keeps whatever value it had
                    // before.
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(ex);
                }
            }
        }

        // a aba Geral existe sempre, as demais são criadas quando escolhidas
        private void Criar_Aba_Geral()
        {
            // Safe to call repeatedly; the control is created once, with the myEditavel value of
            // that moment, so Carregar lowers the flag before its first call.
            if (this.myUscOrcamento_Geral != null)
            {
                return;
            }

            this.myUscOrcamento_Geral = new uscOrcamento_Geral(this.myEditavel);
            this.myUscOrcamento_Geral.Dock = DockStyle.Fill;
            // When the Geral page recalculates the items, every page that shows derived values is
            // refreshed.
            this.myUscOrcamento_Geral.CALTARIX_Itens_Recalculados += (s, e) => { this.Atualizar_Abas_Abertas(); };
            this.panelControl_Geral.Controls.Add(this.myUscOrcamento_Geral);
        }

        /// <summary>
        /// Refreshes only pages already loaded; unloaded ones will read the current object when
        /// first selected.
        /// </summary>
        private void Atualizar_Abas_Abertas()
        {
            try
            {
                // Pages are reloaded in order and the first returned exception is thrown, so later
                // pages are skipped and the error is reported once.
                if (this.myAbas_Carregadas.Contains(this.layoutControlGroup_Itens) && this.myUscOrcamento_Itens != null)
                {
                    Exception exItens = this.myUscOrcamento_Itens.Carregar(this.myOrcamento);
                    if (exItens != null) throw exItens;
                }

                // Duplicatas is refitted whenever its control exists, without checking the loaded
                // set.
                this.myUscOrcamento_Duplicatas?.Itens_Alterados();

                if (this.myAbas_Carregadas.Contains(this.layoutControlGroup1) && this.myUscOrcamento_Transporte_Obs != null)
                {
                    Exception exTransp = this.myUscOrcamento_Transporte_Obs.Carregar(this.myOrcamento);
                    if (exTransp != null) throw exTransp;
                }

                if (this.myAbas_Carregadas.Contains(this.layoutControlGroup_Outros) && this.myUscOrcamento_Outros != null)
                {
                    Exception exOutros = this.myUscOrcamento_Outros.Carregar(this.myOrcamento);
                    if (exOutros != null) throw exOutros;
                }
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
        }

        #endregion
        #region "abrir"

        // int.MinValue quando não há orçamento aberto
        public int Orcamento_ID
        {
            // Also int.MinValue for a quote that is open but never saved, since that is how the ID
            // marks it.
            get { return this.myOrcamento != null ? this.myOrcamento.Cabecalho.Orcamento.ID : int.MinValue; }
        }

        // orçamento novo
        public bool Novo()
        {
            // Iniciar shows the busy state; every return path reaches the finally block, which
            // clears it, and early returns also call Descansar before showing a message so the
            // dialog is not shown under a busy cursor.
            try
            {
                Util.Trabalho.Iniciar(true);

                DataTable dtPadroesBloqueados_Follow_Up;
                // The business layer decides whether a new quote may be started; when it refuses
                // it can also return a table of quotes blocking it through pending follow-up.
                Exception exNovo = Negocios.Vendas.Orcamento.Orcamento.Impedimento_Novo(out dtPadroesBloqueados_Follow_Up);
                if (exNovo != null)
                {
                    Util.Trabalho.Descansar();

                    string strMensagem = exNovo.Message;
                    // Each blocking quote becomes one line, e.g. a row with Documento 123, Cliente
                    // ACME, Emissao 5 March, Total 1500 and Proxima_Acao 10 March reads "123 -
                    // ACME, emitido em 05/03/…, total 1.500,00, próxima ação em 10/03/…", with the
                    // number formatting taken from the current culture.
                    if (dtPadroesBloqueados_Follow_Up != null)
                    {
                        strMensagem += Environment.NewLine + Environment.NewLine + "Orçamentos com follow-up pendente:" + Environment.NewLine;
                        foreach (DataRow drw in dtPadroesBloqueados_Follow_Up.Rows)
                        {
                            strMensagem += Environment.NewLine + string.Format("{0} - {1}, emitido em {2:dd/MM/yyyy}, total {3:N2}, próxima ação em {4:dd/MM/yyyy}",
                                drw["Documento"], drw["Cliente"], Convert.ToDateTime(drw["Emissao"]), Convert.ToDecimal(drw["Total"]), Convert.ToDateTime(drw["Proxima_Acao"]));
                        }
                    }

                    Util.Mensagem.Exibir_Mensagem_Longa(strMensagem, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                // New quotes opened here are marked as manual; Iniciar_Novo then fills defaults,
                // and its failure leaves the form without a usable quote and returns false.
                this.myOrcamento = new Negocios.Vendas.Orcamento.Orcamento() { Origem = Venda_Origem.Manual };

                exNovo = this.myOrcamento.Iniciar_Novo();
                if (exNovo != null)
                {
                    Util.Trabalho.Descansar();
                    Exibir_Erro(exNovo);
                    return false;
                }

                // myInclusao must be set before any page loads so Duplicatas opens in creation
                // mode.
                this.myInclusao = true;
                this.Text = "Orçamento novo";

                this.Criar_Aba_Geral();
                this.myUscOrcamento_Geral.Novo(this.myOrcamento);

                // Only Geral is marked loaded, since Novo has just filled it; the selected page is
                // then loaded if it is a different one.
                this.myAbas_Carregadas.Clear();
                this.myAbas_Carregadas.Add(this.layoutControlGroup_Geral);
                this.Carregar_Aba(this.tabbedControlGroup1.SelectedTabPage);

                this.Ajustar_Botoes();
                // Runs after the quote is ready so the rounding warning appears over a usable
                // form.
                Avisar_Casas_Nao_Configuradas();

                return true;
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
                return false;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        // orçamento existente, pelo ID do objeto
        public bool Carregar(clsOrcamento objOrcamento)
        {
            // A fresh business object is built from the given header object each time, so previous
            // in-memory state is dropped; callers such as Recarregar pass a header with only the
            // ID set.
            this.myOrcamento = new Negocios.Vendas.Orcamento.Orcamento(objOrcamento) { Origem = Venda_Origem.Manual };

            Exception ex = this.myOrcamento.Carregar();
            if (ex == null)
            {
                // Only on the first opening, before the Geral control exists: the mode drops to
                // read-only so the Geral control created next is read-only too, and the message is
                // not repeated on later reloads.
                if (this.myEditavel && this.myUscOrcamento_Geral == null && this.myOrcamento.Revisado)
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Informacao("Este orçamento já foi revisado e uma versão superior foi gerada, portanto ele não poderá sofrer alterações.");
                    this.myEditavel = false;
                    this.Ajustar_Botoes();
                }

                // The Geral page is always refreshed here because it is marked loaded below and
                // Carregar_Aba would skip it.
                this.Criar_Aba_Geral();
                ex = this.myUscOrcamento_Geral.Carregar(this.myOrcamento);
            }

            // Either the object's load or the Geral page's load failing ends here; myOrcamento
            // then keeps the partly loaded object.
            if (ex != null)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
                return false;
            }

            this.myInclusao = false;
            // Numero is trimmed because it may carry padding, e.g. "123   " gives the title
            // "Orçamento 123".
            this.Text = "Orçamento " + this.myOrcamento.Cabecalho.Orcamento.Numero.Trim();

            // Clearing the set makes every other page reload from this object the next time it is
            // selected, while the page currently on screen is reloaded at once.
            this.myAbas_Carregadas.Clear();
            this.myAbas_Carregadas.Add(this.layoutControlGroup_Geral);
            this.Carregar_Aba(this.tabbedControlGroup1.SelectedTabPage);

            this.Ajustar_Botoes();
            Avisar_Casas_Nao_Configuradas();
            return true;
        }

        // arredondamento sem configuração é erro de parâmetro, avisa uma vez por sessão
        private static void Avisar_Casas_Nao_Configuradas()
        {
            // The flag is set before the query, so a failing query is reported once and not
            // retried on the next opening.
            if (myCasas_Conferidas)
            {
                return;
            }

            myCasas_Conferidas = true;

            try
            {
                string strAviso = Venda_Arredondamento.Aviso_Casas_Nao_Configuradas();
                // An empty or blank text means the rounding places are configured and nothing is
                // shown.
                if (strAviso.IsNullOrWhiteSpace())
                {
                    return;
                }

                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Informacao(strAviso);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
        }

        #endregion
        #region "abas"

        private void Carregar_Aba(object objPagina)
        {
            // Pages are loaded at most once per quote: skipped with no quote open, for a null page
            // or for one already in the loaded set.
            if (this.myOrcamento == null)
            {
                return;
            }

            // só carrega a primeira vez
            if (objPagina == null || this.myAbas_Carregadas.Contains(objPagina))
            {
                return;
            }

            try
            {
                Exception ex = null;

                // layoutControlGroup2 hosts the Duplicatas panel and layoutControlGroup1 the
                // Transporte panel, as wired in the designer; Geral is not in this chain because
                // Novo and Carregar fill it directly.
                if (objPagina == this.layoutControlGroup_Itens)
                {
                    ex = this.Carregar_Aba_Itens();
                }
                else if (objPagina == this.layoutControlGroup_Outros)
                {
                    ex = this.Carregar_Aba_Outros();
                }
                else if (objPagina == this.layoutControlGroup_Comissao)
                {
                    ex = this.Carregar_Aba_Comissao();
                }
                else if (objPagina == this.layoutControlGroup_CRM)
                {
                    ex = this.Carregar_Aba_CRM();
                }
                else if (objPagina == this.layoutControlGroup2)
                {
                    ex = this.Carregar_Aba_Duplicatas();
                }
                else if (objPagina == this.layoutControlGroup1)
                {
                    ex = this.Carregar_Aba_Transporte();
                }
                else if (objPagina == this.layoutControlGroup_Anexos)
                {
                    ex = this.Carregar_Aba_Anexos();
                }
                else if (objPagina == this.layoutControlGroup_Log)
                {
                    ex = this.Carregar_Aba_Log();
                }

                if (ex != null)
                {
                    throw ex;
                }

                // A page is recorded only after a successful load, so a failed page is tried again
                // the next time it is selected; a page not handled above is recorded without
                // loading.
                this.myAbas_Carregadas.Add(objPagina);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// The control is created once per quote session with the current edit mode; Reiniciar_Abas
        /// disposes it so a later copy gets a control in the new mode.
        /// </summary>
        private Exception Carregar_Aba_Itens()
        {
            if (this.myUscOrcamento_Itens == null)
            {
                this.myUscOrcamento_Itens = new uscOrcamento_Itens();
                this.myUscOrcamento_Itens.Editavel = this.myEditavel;
                this.myUscOrcamento_Itens.Dock = DockStyle.Fill;
                // Item changes only raise flags here; the totals and parcels are recalculated
                // later, when leaving the page or saving.
                this.myUscOrcamento_Itens.CALTARIX_Itens_Alterados += (s, e) =>
                {
                    this.myTotais_Pendentes = true;
                    this.myParcelas_Pendentes = true;
                };
                this.panelControl_Itens.Controls.Add(this.myUscOrcamento_Itens);
            }

            Util.Trabalho.Iniciar(true);

            // The busy state is cleared before returning so any error dialog raised by
            // Carregar_Aba is not shown under it.
            Exception ex = this.myUscOrcamento_Itens.Carregar(this.myOrcamento);

            Util.Trabalho.Descansar();
            return ex;
        }

        private Exception Carregar_Aba_Outros()
        {
            if (this.myUscOrcamento_Outros == null)
            {
                this.myUscOrcamento_Outros = new uscOrcamento_Outros(this.myEditavel);
                this.myUscOrcamento_Outros.Dock = DockStyle.Fill;
                this.panelControl_Outros.Controls.Add(this.myUscOrcamento_Outros);
            }

            return this.myUscOrcamento_Outros.Carregar(this.myOrcamento);
        }

        private Exception Carregar_Aba_Comissao()
        {
            if (this.myUscOrcamento_Comissao == null)
            {
                this.myUscOrcamento_Comissao = new uscOrcamento_Comissao();
                this.myUscOrcamento_Comissao.Dock = DockStyle.Fill;
                this.panelControl_Comissao.Controls.Add(this.myUscOrcamento_Comissao);
            }

            return this.myUscOrcamento_Comissao.Carregar(this.myOrcamento);
        }

        private Exception Carregar_Aba_CRM()
        {
            if (this.myUscOrcamento_CRM == null)
            {
                this.myUscOrcamento_CRM = new uscOrcamento_CRM();
                this.myUscOrcamento_CRM.Dock = DockStyle.Fill;
                // The CRM page writes its history itself and then notifies the form, which decides
                // how much to reload.
                this.myUscOrcamento_CRM.CALTARIX_Historico_Gravado += (s, e) => { this.Historico_Gravado(); };
                this.panelControl_CRM.Controls.Add(this.myUscOrcamento_CRM);
            }

            return this.myUscOrcamento_CRM.Carregar(this.myOrcamento);
        }

        // o CRM grava o histórico sozinho; aqui recarrega o orçamento ou só a aba
        private void Historico_Gravado()
        {
            // o Fechar passa a devolver OK
            this.myGravou = true;

            // Sets myGravou first, so even if the reload below fails the form reports that
            // something was written.
            try
            {
                if (this.myEditavel)
                {
                    this.myUscOrcamento_Duplicatas?.Aplicar();
                    this.myUscOrcamento_Transporte_Obs?.Aplicar();
                    this.myUscOrcamento_Outros?.Aplicar();
                }

                // With no unsaved edits the whole quote is reloaded from the database; otherwise
                // only the CRM page is reloaded so pending edits on the other pages are kept.
                if (!this.myOrcamento.Alterado)
                {
                    this.Recarregar();
                    return;
                }

                // Reloads the CRM page from the in-memory object, which is not re-read from the
                // database on this path.
                Exception ex = this.myUscOrcamento_CRM.Carregar(this.myOrcamento);
                if (ex != null)
                {
                    Exibir_Erro(ex);
                }
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
        }

        private Exception Carregar_Aba_Duplicatas()
        {
            if (this.myUscOrcamento_Duplicatas == null)
            {
                this.myUscOrcamento_Duplicatas = new uscOrcamento_Duplicatas(this.myEditavel);
                this.myUscOrcamento_Duplicatas.Dock = DockStyle.Fill;
                this.panelControl_Duplicatas.Controls.Add(this.myUscOrcamento_Duplicatas);
            }

            Exception ex = null;

            // A quote not yet saved has no stored parcels, so the page starts new; otherwise it
            // reads the parcels of the loaded quote.
            if (this.myInclusao)
            {
                this.myUscOrcamento_Duplicatas.Novo(this.myOrcamento);
            }
            else
            {
                ex = this.myUscOrcamento_Duplicatas.Carregar(this.myOrcamento);
            }

            // itens alterados antes de abrir a aba refazem as parcelas
            if (ex == null)
            {
                // Because the Duplicatas control now exists, a pending refit goes through its
                // Itens_Alterados instead of the business object.
                this.Refazer_Parcelas_Pendentes();
            }

            return ex;
        }

        private Exception Carregar_Aba_Transporte()
        {
            if (this.myUscOrcamento_Transporte_Obs == null)
            {
                this.myUscOrcamento_Transporte_Obs = new uscOrcamento_Transporte_Obs(this.myEditavel);
                this.myUscOrcamento_Transporte_Obs.Dock = DockStyle.Fill;
                this.panelControl_Transporte.Controls.Add(this.myUscOrcamento_Transporte_Obs);
            }

            return this.myUscOrcamento_Transporte_Obs.Carregar(this.myOrcamento);
        }

        private Exception Carregar_Aba_Anexos()
        {
            if (this.myUscOrcamento_Anexos == null)
            {
                this.myUscOrcamento_Anexos = new uscOrcamento_Anexos();
                this.myUscOrcamento_Anexos.Dock = DockStyle.Fill;
                this.xtraUserControl_Anexo.Controls.Add(this.myUscOrcamento_Anexos);
            }

            // Attachments are keyed by the quote header; the second argument is passed as null.
            return this.myUscOrcamento_Anexos.Carregar(this.myOrcamento.Cabecalho.Orcamento, null);
        }

        private Exception Carregar_Aba_Log()
        {
            if (this.myUscOrcamento_Log == null)
            {
                this.myUscOrcamento_Log = new uscEventos_Log();
                this.myUscOrcamento_Log.Dock = DockStyle.Fill;
                this.xtraUserControl_Log.Controls.Add(this.myUscOrcamento_Log);
            }

            // The log page is filled by the quote ID and reports no error back, so this page is
            // always marked loaded.
            this.myUscOrcamento_Log.Carregar_Orcamento(this.myOrcamento.Cabecalho.Orcamento.ID);

            return null;
        }

        #endregion
        #region "duplicar / revisar / salvar"

        // a cópia abre como orçamento novo, recalculada, e só é gravada ao salvar
        private void Duplicar()
        {
            if (this.myOrcamento == null)
            {
                return;
            }

            // The ID is captured before Duplicar runs because the business object becomes the
            // copy, and a failed copy reloads the source quote by this ID.
            int orcamentoId = this.myOrcamento.Cabecalho.Orcamento.ID;

            try
            {
                // In read-only mode there are no screen edits to push, so the copy is taken from
                // the object as it was loaded.
                if (this.myEditavel)
                {
                    this.myUscOrcamento_Duplicatas?.Aplicar();
                    this.myUscOrcamento_Transporte_Obs?.Aplicar();
                    this.myUscOrcamento_Outros?.Aplicar();
                }

                // The busy state is cleared so the confirmation dialog appears with a normal
                // cursor; Iniciar turns it on again only after a Yes.
                Util.Trabalho.Descansar();

                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a duplicação do orçamento " + this.myOrcamento.Cabecalho.Orcamento.Numero.Trim() + "?" + Environment.NewLine + Environment.NewLine +
                    "A cópia abre como um orçamento novo, com o que está na tela, e só é gravada quando você salvar. O orçamento de origem não muda.") != DialogResult.Yes)
                {
                    return;
                }

                Util.Trabalho.Iniciar(true);

                List<string> lstDiferencas;
                // lstDiferencas lists points where the recalculated copy differs from the source,
                // shown to the user after the copy opens.
                Exception exDup = this.myOrcamento.Duplicar(out lstDiferencas);
                if (exDup != null)
                {
                    Util.Trabalho.Descansar();
                    Exibir_Erro(exDup);

                    // erro de regra de negócio mantém o aberto; os demais recarregam da base
                    if (!(exDup is CALTARIX.Exceptions.MensagemInformativa_Exception))
                    {
                        // Informative business exceptions leave the form as it is; any other
                        // failure reloads the source quote from the database, which also resets
                        // the pages.
                        this.Carregar(new clsOrcamento(Util.Sessao.Sessao_Atual) { ID = orcamentoId });
                    }
                    return;
                }

                // The copy is always editable and unsaved, even when the form was opened
                // read-only; myAbertura_Editavel stays unchanged.
                this.myEditavel = true;
                this.myInclusao = true;
                // All page controls are disposed so each one is recreated in edit mode and bound
                // to the copy, and Geral is recreated before Novo is called on it.
                this.Reiniciar_Abas();

                this.myUscOrcamento_Geral.Novo(this.myOrcamento);
                // Geral is marked loaded because Novo has just filled it; the selected page, if
                // different, loads from the copy.
                this.myAbas_Carregadas.Add(this.layoutControlGroup_Geral);

                this.Carregar_Aba(this.tabbedControlGroup1.SelectedTabPage);

                this.Text = "Orçamento novo (cópia)";
                this.Ajustar_Botoes();

                Util.Trabalho.Descansar();

                // The differences are shown after the busy state ends, one per line prefixed with
                // "- ".
                if (lstDiferencas.Count > 0)
                {
                    Util.Mensagem.Exibir_Informacao("A cópia foi recalculada e tem pontos a conferir antes de salvar:" + Environment.NewLine + Environment.NewLine +
                        string.Join(Environment.NewLine, lstDiferencas.Select(d => "- " + d)));
                }
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        private void Gerar_Revisao()
        {
            // Revising needs an open quote in edit mode; the button is hidden otherwise, and this
            // check guards other callers too.
            if (this.myOrcamento == null || !this.myEditavel)
            {
                return;
            }

            try
            {
                // o que está em tela entra na revisão, como está em tela
                this.myUscOrcamento_Duplicatas?.Aplicar();
                this.myUscOrcamento_Transporte_Obs?.Aplicar();
                this.myUscOrcamento_Outros?.Aplicar();

                Util.Trabalho.Descansar();

                // The current number is taken before Preparar_Revisao, which gives the object the
                // new revision's number returned in strNumeroNovo.
                string strNumeroOriginal = this.myOrcamento.Cabecalho.Orcamento.Numero.Trim();
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a geração de uma nova revisão do orçamento " + strNumeroOriginal + "?" + Environment.NewLine + Environment.NewLine +
                    "A revisão é gravada agora com o que está na tela, inclusive o que ainda não foi salvo." + Environment.NewLine +
                    "O orçamento " + strNumeroOriginal + " fica como está gravado e passa a ser só leitura.") != DialogResult.Yes)
                {
                    return;
                }

                Util.Trabalho.Iniciar(true);

                string strNumeroNovo;
                // An exception here leaves the quote and title unchanged; from this point on the
                // in-memory object is the revision.
                Exception exRev = this.myOrcamento.Preparar_Revisao(out strNumeroNovo);
                if (exRev != null)
                {
                    Util.Trabalho.Descansar();
                    Exibir_Erro(exRev);
                    return;
                }

                // The title marks the revision as unsaved until Salvar succeeds; if saving fails
                // or is cancelled the form keeps showing the prepared revision.
                this.Text = "Revisão " + strNumeroNovo + " (não gravada)";

                // o Geral relê o número da revisão
                exRev = this.myUscOrcamento_Geral.Carregar(this.myOrcamento);
                if (exRev != null)
                {
                    throw exRev;
                }

                // Buttons are recomputed for the revised object before saving.
                this.Ajustar_Botoes();

                Util.Trabalho.Descansar();

                // grava a revisão e volta da base
                if (this.Salvar(false))
                {
                    this.Recarregar();
                }
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        // descarta as abas criadas e recria só a Geral
        private void Reiniciar_Abas()
        {
            // Each existing control is detached from its panel and disposed; null entries, for
            // pages never opened, are skipped.
            foreach (Control ctrl in new Control[] { this.myUscOrcamento_Geral, this.myUscOrcamento_Itens, this.myUscOrcamento_Outros, this.myUscOrcamento_Comissao, this.myUscOrcamento_CRM, this.myUscOrcamento_Duplicatas, this.myUscOrcamento_Transporte_Obs, this.myUscOrcamento_Anexos, this.myUscOrcamento_Log })
            {
                if (ctrl != null)
                {
                    ctrl.Parent?.Controls.Remove(ctrl);
                    ctrl.Dispose();
                }
            }

            // Fields are nulled so the lazy Carregar_Aba_* methods create new controls on next
            // use.
            this.myUscOrcamento_Geral = null;
            this.myUscOrcamento_Itens = null;
            this.myUscOrcamento_Outros = null;
            this.myUscOrcamento_Comissao = null;
            this.myUscOrcamento_CRM = null;
            this.myUscOrcamento_Duplicatas = null;
            this.myUscOrcamento_Transporte_Obs = null;
            this.myUscOrcamento_Anexos = null;
            this.myUscOrcamento_Log = null;

            // The loaded set is cleared with the controls, so no page counts as loaded until it is
            // filled again.
            this.myAbas_Carregadas.Clear();
            this.Ajustar_Botoes();

            // Only Geral is recreated at once; its creator must call Novo or Carregar on it and
            // mark it loaded.
            this.Criar_Aba_Geral();
        }

        // valida, pede a liberação das restrições e grava. bFechar decide a mensagem de resultado
        private bool Salvar(bool bFechar)
        {
            // Saving needs an open quote in edit mode; read-only forms never save.
            if (this.myOrcamento == null || !this.myEditavel)
            {
                return false;
            }

            try
            {
                // Pending parcels are refitted before validation; if the parcel rule refuses,
                // nothing is saved and the flag stays set.
                if (!this.Refazer_Parcelas_Pendentes())
                {
                    return false;
                }

                // Screen edits on these pages are pushed into the object so validation and saving
                // see them.
                this.myUscOrcamento_Duplicatas?.Aplicar();
                this.myUscOrcamento_Transporte_Obs?.Aplicar();
                this.myUscOrcamento_Outros?.Aplicar();

                Util.Trabalho.Iniciar(true);

                List<clsRestricoes_Item> lstRestricoes;
                List<string> lstAvisos;

                // Validar returns an exception for blocking errors, plus a list of restrictions
                // that may need user or supervisor release.
                Exception ex = this.myOrcamento.Validar(out lstRestricoes, out lstAvisos);
                if (ex != null)
                {
                    Util.Trabalho.Descansar();
                    Exibir_Erro(ex);
                    return false;
                }

                // as restrições liberáveis seguem para a gravação como liberadas
                List<clsRestricoes_Item> lstRestricoes_Liberar = new List<clsRestricoes_Item>();

                // With no restrictions the save goes ahead with an empty release list.
                if (lstRestricoes.Count > 0)
                {
                    Util.Trabalho.Descansar();

                    BriveVan.Objetos.clsOrcamento objOrcamento = this.myOrcamento.Cabecalho.Orcamento;
                    // The client label uses the loaded client when present, e.g. "C001 - ACME
                    // LTDA"; otherwise it falls back to the trimmed client ID.
                    string strCliente = objOrcamento.Cliente != null ? objOrcamento.Cliente.Codigo.Trim() + " - " + objOrcamento.Cliente.Razao_Social.Trim() : objOrcamento.Cliente_ID.Trim();

                    clsRestricoes objRestricoes = new clsRestricoes();
                    objRestricoes.Adicionar(lstRestricoes);

                    // This identifies the calling method for the release, e.g.
                    // "BriveVan.Vendas.Fluxo_Vendas.Orcamento.frmOrcamento.Salvar()".
                    string strUnidade = this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()";
                    // A quote never saved has no ID to attach the release to, so an empty string
                    // is sent.
                    string strObjeto_ID = objOrcamento.ID != int.MinValue ? objOrcamento.ID.ToString() : string.Empty;

                    // clsRestricoes.Validar presents the restrictions with this caption, object
                    // ID, calling method and client text; false means the save stops here and
                    // returns false.
                    if (!objRestricoes.Validar("Orçamento " + objOrcamento.Numero.Trim(), strObjeto_ID, strUnidade, "Cliente: " + strCliente))
                    {
                        return false; // usuário cancelou
                    }

                    // Only restrictions that required authorization are forwarded, as new items
                    // marked Autorizado with the same description and directive; restrictions in
                    // any other situation are not sent to Salvar.
                    lstRestricoes_Liberar = lstRestricoes.Where(r => r.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao).Select(r => new clsRestricoes_Item()
                    {
                        Descricao = r.Descricao,
                        Diretiva = r.Diretiva,
                        Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado
                    }).ToList();

                    Util.Trabalho.Iniciar(true);
                }

                // The business object performs the actual write, receiving the released
                // restrictions so it can record them with the quote.
                ex = this.myOrcamento.Salvar(lstRestricoes_Liberar);

                Util.Trabalho.Descansar();

                if (ex != null)
                {
                    Exibir_Erro(ex);
                    return false;
                }

                // o Fechar passa a devolver OK
                this.myGravou = true;

                // Runs only after a successful write; the caller then closes the form or reloads
                // it.
                this.Exibir_Resultado(bFechar);
                return true;
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
                return false;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        // avisos e pendências para virar pedido, após salvar
        private void Exibir_Resultado(bool bFechar)
        {
            string strResultado = string.Empty;

            // Avisos and Pendencias_Pedido are read from the object after the save and appended
            // below the "salvo" line.
            if (this.myOrcamento.Avisos.Count > 0)
            {
                strResultado += Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, this.myOrcamento.Avisos);
            }

            // Pending order restrictions decide both the extra lines and the warning-style dialog.
            bool blnTemPendencias_Pedido = this.myOrcamento.Pendencias_Pedido.Count > 0;

            if (blnTemPendencias_Pedido)
            {
                strResultado += Environment.NewLine + Environment.NewLine + "Ao virar pedido, este orçamento vai encontrar:";
                foreach (clsRestricoes_Item objItem in this.myOrcamento.Pendencias_Pedido)
                {
                    // Only Requer_Autorizacao reads as needing release; every other situation
                    // prints as not permitted, e.g. one such item gives "- Não permitido:
                    // <descrição>".
                    string strSituacao = objItem.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao ? "Pedirá liberação" : "Não permitido";
                    strResultado += Environment.NewLine + "- " + strSituacao + ": " + objItem.Descricao;
                }
            }

            // Salvar e Fechar stays silent when there is nothing to add; Salvar e Manter always
            // confirms, e.g. "Orçamento 123 salvo.".
            if (bFechar && strResultado == string.Empty)
            {
                return; // fechou sem nada a dizer
            }

            string strMensagem = "Orçamento " + this.myOrcamento.Cabecalho.Orcamento.Numero.Trim() + " salvo." + strResultado;

            // Pending order restrictions use the long message box with a warning icon; plain
            // warnings use the information box.
            if (blnTemPendencias_Pedido)
            {
                Util.Mensagem.Exibir_Mensagem_Longa(strMensagem, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                Util.Mensagem.Exibir_Informacao(strMensagem);
            }
        }

        private void Atualizar_Totais_Pendentes()
        {
            // The flag is cleared before the Geral page recomputes its totals, so it is applied
            // once per batch of item edits.
            if (this.myTotais_Pendentes)
            {
                this.myTotais_Pendentes = false;
                this.myUscOrcamento_Geral.Atualizar_Totais();
            }

            // com a aba Duplicatas aberta, as parcelas seguem os itens sem pergunta
            if (this.myUscOrcamento_Duplicatas != null)
            {
                // Without the Duplicatas page the pending flag is kept and settled later by
                // opening that page or by Salvar.
                this.Refazer_Parcelas_Pendentes();
            }
        }

        // refaz as duplicatas pelos itens, sem pergunta. false só se a regra recusou
        private bool Refazer_Parcelas_Pendentes()
        {
            // The flag is cleared before the attempt and set again after a refusal, so the next
            // call refits again.
            if (!this.myParcelas_Pendentes)
            {
                return true;
            }

            // With the Duplicatas control present it refits the parcels itself from the items, and
            // this always succeeds from the form's point of view.
            this.myParcelas_Pendentes = false;

            if (this.myUscOrcamento_Duplicatas != null)
            {
                this.myUscOrcamento_Duplicatas.Itens_Alterados();
                return true;
            }

            // With no Duplicatas page open the business object refits the parcels directly, under
            // the busy state.
            Util.Trabalho.Iniciar(true);

            List<string> lstAvisos;
            Exception ex = this.myOrcamento.Refazer_Parcelas(out lstAvisos);

            Util.Trabalho.Descansar();

            if (ex != null)
            {
                // Restoring the flag makes the next save or page opening try again; the error is
                // shown as information or processed as an error depending on its type.
                this.myParcelas_Pendentes = true;
                Exibir_Erro(ex);
                return false;
            }

            // Warnings from the refit are shown as one line per warning but do not stop the save.
            if (lstAvisos.Count > 0)
            {
                Util.Mensagem.Exibir_Aviso(string.Join(Environment.NewLine, lstAvisos));
            }

            return true;
        }

        // após gravar na base, volta da base
        private void Recarregar()
        {
            // The ID is read before Carregar replaces myOrcamento with a fresh object loaded by
            // that ID.
            int orcamentoId = this.myOrcamento.Cabecalho.Orcamento.ID;

            // Flags are cleared because the reloaded data already reflects the saved items and
            // parcels.
            this.myTotais_Pendentes = false;
            this.myParcelas_Pendentes = false;

            try
            {
                Util.Trabalho.Iniciar(true);
                // The result of Carregar is not checked; its own errors are reported inside it,
                // and the busy state is cleared in the finally block.
                this.Carregar(new clsOrcamento(Util.Sessao.Sessao_Atual) { ID = orcamentoId });
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        // regra de negócio vira informação; o mais segue o tratamento de erro
        private static void Exibir_Erro(Exception ex)
        {
            // Business-rule exceptions show only their message as information; any other exception
            // goes through the general error processing.
            if (ex is CALTARIX.Exceptions.MensagemInformativa_Exception)
            {
                Util.Mensagem.Exibir_Informacao(ex.Message);
            }
            else
            {
                Util.Erros.Processar_Erro(ex);
            }
        }

        #endregion
    }
}
