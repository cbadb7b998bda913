/*
 * Shows a modal dialog that records a new position for a quotation or edits one existing history
 * entry, with the allowed choices and field states coming from the Orcamento_Posicao business
 * rules. The static entry points load the data behind a busy indicator, show any failure and
 * return false, or else fill the form through Mostrar and return whether the dialog closed with
 * OK. Each position the user picks goes through Aplicar_Regras, which enables or clears the
 * next-action date, the competitor and the loss reason. A rejected pick falls back to
 * myPosicao_Anterior. Salvar builds a Registro and, when the save comes back with restrictions,
 * asks the user to approve them and saves again with each one marked as authorized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Componentes.Extensoes;
using BriveVan._Util.Seguranca;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Orcamento;
using static BriveVan.Negocios.Vendas.Orcamento.Orcamento_Posicao;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using BriveVan.Objetos;

namespace BriveVan.Vendas.Fluxo_Vendas.Orcamento.Posicao
{
    public partial class frmOrcamento_Posicao : XtraForm
    {
        /// <summary>
        /// Marker item for "no position". It is a string, not an Orcamento_Posicao.Posicao, so
        /// Posicao_Escolhida_ID turns it into an empty ID.
        /// </summary>
        private const string cntSem_Posicao = "<<NÃO CLASSIFICADO>>";

        /// <summary>
        /// Set by Mostrar and then used by the rules, by adding competitors and by saving, so every
        /// other method assumes Mostrar has already run.
        /// </summary>
        private Dados myDados;
        /// <summary>
        /// Last combo item the rules accepted. Escolher_Posicao puts it back when a new pick is
        /// rejected.
        /// </summary>
        private object myPosicao_Anterior;

        /// <summary>
        /// True while code fills or restores the position combo, so the SelectedIndexChanged
        /// handler does not start Escolher_Posicao again.
        /// </summary>
        private bool myCarregando;

        /// <summary>
        /// Empty means a new position is saved through Orcamento_Posicao.Gravar. Only
        /// Alterar_Registro fills it, and then saves go to Gravar_Registro for that history entry.
        /// </summary>
        private string myHistorico_ID = string.Empty;

        public frmOrcamento_Posicao()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it wires events on the controls created
            // there.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

            // Every position change re-runs the rules, except while myCarregando is set.
            comboBoxEdit_Posicao.SelectedIndexChanged += (s, e) => { Escolher_Posicao(); };

            simpleButton_Incluir_Concorrente.Click += (s, e) => { Incluir_Concorrente(); };
        }

        /// <summary>
        /// Exceptions thrown by Abrir are caught and handled like a returned error, so the caller
        /// gets false instead of an exception. The busy indicator is released in finally, before
        /// any message box appears.
        /// </summary>
        public static bool Trocar_Posicao(string sSebu_Pkey)
        {
            Dados objDados = null;
            Exception exAbrir;

            Util.Trabalho.Iniciar(true);
            try
            {
                exAbrir = Orcamento_Posicao.Abrir(sSebu_Pkey, out objDados, null);
            }
            catch (Exception ex)
            {
                exAbrir = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            if (exAbrir != null)
            {
                Exibir_Erro(exAbrir);
                return false;
            }

            frmOrcamento_Posicao frm = new frmOrcamento_Posicao();
            frm.Mostrar(objDados, null);
            // True only when Salvar set DialogResult to OK. Any other way of closing the dialog
            // gives false.
            return frm.ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// Same flow as Trocar_Posicao, but it loads one history entry. The initializer sets
        /// myHistorico_ID before Mostrar runs, so that Gravar later takes the Gravar_Registro
        /// branch.
        /// </summary>
        public static bool Alterar_Registro(string sSebu_Pkey, string sSbpo_Pkey)
        {
            Dados objDados = null;
            Registro objRegistro = null;
            Exception exAbrir;

            Util.Trabalho.Iniciar(true);
            try
            {
                exAbrir = Orcamento_Posicao.Abrir_Registro(sSebu_Pkey, sSbpo_Pkey, out objDados, out objRegistro, null);
            }
            catch (Exception ex)
            {
                exAbrir = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            if (exAbrir != null)
            {
                Exibir_Erro(exAbrir);
                return false;
            }

            frmOrcamento_Posicao frm = new frmOrcamento_Posicao() { myHistorico_ID = sSbpo_Pkey };
            frm.Mostrar(objDados, objRegistro);
            return frm.ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// Fills the read-only header and the competitor and loss-reason lists, then builds the
        /// position combo. Both branches set oPosicao, which becomes the selection and the first
        /// accepted value.
        /// </summary>
        private void Mostrar(Dados dados, Registro registro)
        {
            myCarregando = true;
            try
            {
                myDados = dados;

                textEdit_Orcamento.Text = dados.Numero;
                textEdit_Posicao_Atual.Text = dados.Atual == null ? cntSem_Posicao : dados.Atual.ToString();
                textEdit_Aprovacao.Text = dados.Aprovado ? "Aprovado" : "Não aprovado";
                memoEdit_Observacao_Aprovacao.Text = dados.Observacao_Aprovacao;

                comboBoxEdit_Concorrente.Properties.Items.Clear();
                comboBoxEdit_Concorrente.Properties.Items.AddRange(dados.Concorrentes.ToArray());

                comboBoxEdit_Motivo_Perda.Properties.Items.Clear();
                comboBoxEdit_Motivo_Perda.Properties.Items.AddRange(dados.Motivos_Perda.ToArray());

                comboBoxEdit_Posicao.Properties.Items.Clear();
                object oPosicao;
                if (registro == null)
                {
                    if (dados.Permite_Sem_Posicao)
                    {
                        comboBoxEdit_Posicao.Properties.Items.Add(cntSem_Posicao);
                    }

                    comboBoxEdit_Posicao.Properties.Items.AddRange(dados.Oferecidas.ToArray());

                    // The current position is added even when it is not among the offered ones, so
                    // the current state can always be selected.
                    if (dados.Atual != null && !dados.Oferecidas.Contains(dados.Atual))
                    {
                        comboBoxEdit_Posicao.Properties.Items.Add(dados.Atual);
                    }

                    // If Atual is null and Permite_Sem_Posicao is true, the marker is selected. If
                    // Atual is null and that flag is false, nothing is selected and Salvar will
                    // ask the user to choose.
                    oPosicao = dados.Atual == null ? (dados.Permite_Sem_Posicao ? cntSem_Posicao : null) : dados.Atual;

                    comboBoxEdit_Posicao.Properties.ReadOnly = dados.Posicao_Travada;

                    Text = "Nova Posição do Orçamento " + dados.Numero;
                }
                else
                {
                    Orcamento_Posicao.Posicao posicao = dados.Buscar_Posicao(registro.Posicao_ID);
                    // If the entry's position ID is not found, the marker is shown in its place.
                    oPosicao = (posicao != null ? (object)posicao : cntSem_Posicao);

                    comboBoxEdit_Posicao.Properties.Items.Add(oPosicao);

                    comboBoxEdit_Posicao.Properties.ReadOnly = true;

                    Text = "Alterar Registro do Histórico do Orçamento " + dados.Numero;

                    memoEdit_Observacoes.Text = registro.Observacoes;
                    textEdit_Email.Text = registro.Email;
                    textEdit_Telefone.Text = registro.Telefone;
                }

                // This assignment raises SelectedIndexChanged, but myCarregando makes
                // Escolher_Posicao return early. The rules are applied once, below.
                comboBoxEdit_Posicao.SelectedItem = oPosicao;
                myPosicao_Anterior = oPosicao;
            }
            finally
            {
                myCarregando = false;
            }

            // For new entries the rules also set the default date. For edits the stored date is
            // kept, and rule errors are not shown.
            Exception exRegras = Aplicar_Regras(registro == null);
            if (exRegras != null && registro == null)
            {
                Exibir_Erro(exRegras);
            }

            // Restored after Aplicar_Regras because that method clears disabled fields. The date
            // is set only if the rules enabled it. The competitor and loss reason are matched by
            // ID and become null when the entry has no ID or no item matches.
            if (registro != null)
            {
                if (dateEdit_Proxima_Acao.Enabled)
                {
                    dateEdit_Proxima_Acao.EditValue = registro.Proxima_Acao.HasValue ? (object)registro.Proxima_Acao.Value : null;
                }
                comboBoxEdit_Concorrente.SelectedItem = myDados.Concorrentes.FirstOrDefault(c => registro.Concorrente_ID.HasValue && c.ID == registro.Concorrente_ID.Value);
                comboBoxEdit_Motivo_Perda.SelectedItem = myDados.Motivos_Perda.FirstOrDefault(m => registro.Motivo_Perda_ID.HasValue && m.ID == registro.Motivo_Perda_ID.Value);
            }
        }

        /// <summary>
        /// Returns an empty string for the marker or for no selection.
        /// </summary>
        private string Posicao_Escolhida_ID()
        {
            Orcamento_Posicao.Posicao posicao = comboBoxEdit_Posicao.SelectedItem as Orcamento_Posicao.Posicao;
            return posicao != null ? posicao.ID : string.Empty;
        }

        /// <summary>
        /// On a rejected pick, shows the error and restores the previous item with the handler
        /// suppressed. It then re-runs the rules for that item, ignoring the result, so the
        /// dependent fields match it again.
        /// </summary>
        private void Escolher_Posicao()
        {
            if (myCarregando) return;

            Exception ex = Aplicar_Regras(true);
            if (ex == null)
            {
                myPosicao_Anterior = comboBoxEdit_Posicao.SelectedItem;
            }
            else
            {
                Exibir_Erro(ex);
                myCarregando = true;
                try
                {
                    comboBoxEdit_Posicao.SelectedItem = myPosicao_Anterior;
                }
                finally
                {
                    myCarregando = false;
                }
                Aplicar_Regras(true);
            }
        }

        /// <summary>
        /// If Escolher fails or throws, returns the exception and leaves every control unchanged.
        /// Otherwise it applies the rules, and a null bound becomes DateTime.MinValue or MaxValue,
        /// which means no limit. The date is cleared when disabled, replaced by the default (or
        /// null) when bData_Padrao is true, and otherwise kept.
        /// </summary>
        private Exception Aplicar_Regras(bool bData_Padrao)
        {
            Regras_Escolha objRegras = null;
            Exception exEscolha;
            try
            {
                exEscolha = Orcamento_Posicao.Escolher(myDados, Posicao_Escolhida_ID(), out objRegras, null);
            }
            catch (Exception ex)
            {
                exEscolha = ex;
            }
            if (exEscolha != null)
            {
                return exEscolha;
            }

            dateEdit_Proxima_Acao.Properties.MinDate = objRegras.Proxima_Acao_Minima ?? DateTime.MinValue;
            dateEdit_Proxima_Acao.Properties.MaxDate = objRegras.Proxima_Acao_Maxima ?? DateTime.MaxValue;
            dateEdit_Proxima_Acao.Enabled = objRegras.Proxima_Acao_Habilitada;

            if (!objRegras.Proxima_Acao_Habilitada)
            {
                dateEdit_Proxima_Acao.EditValue = null;
            }
            else if (bData_Padrao)
            {
                dateEdit_Proxima_Acao.EditValue = objRegras.Proxima_Acao_Padrao.HasValue ? (object)objRegras.Proxima_Acao_Padrao.Value : null;
            }

            comboBoxEdit_Concorrente.Enabled = objRegras.Concorrente_Habilitado;
            textEdit_Novo_Concorrente.Enabled = objRegras.Concorrente_Habilitado;
            simpleButton_Incluir_Concorrente.Enabled = objRegras.Concorrente_Habilitado;
            if (!objRegras.Concorrente_Habilitado)
            {
                comboBoxEdit_Concorrente.SelectedIndex = -1;
                textEdit_Novo_Concorrente.Text = string.Empty;
            }

            comboBoxEdit_Motivo_Perda.Enabled = objRegras.Motivo_Perda_Habilitado;
            if (!objRegras.Motivo_Perda_Habilitado)
            {
                comboBoxEdit_Motivo_Perda.SelectedIndex = -1;
            }

            return null;
        }

        /// <summary>
        /// Passes the typed text without checking it. On success the new item is added to both
        /// myDados.Concorrentes and the combo, so the list Mostrar uses for ID lookups stays in
        /// step with the choices on screen. The new item is then selected and the text box cleared.
        /// </summary>
        private void Incluir_Concorrente()
        {
            Item_Lista objConcorrente = null;
            Exception exIncluir;
            Util.Trabalho.Iniciar(true);
            try
            {
                exIncluir = Orcamento_Posicao.Incluir_Concorrente(textEdit_Novo_Concorrente.Text, out objConcorrente, null);
            }
            catch (Exception ex)
            {
                exIncluir = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            if (exIncluir != null)
            {
                Exibir_Erro(exIncluir);
                return;
            }

            myDados.Concorrentes.Add(objConcorrente);
            comboBoxEdit_Concorrente.Properties.Items.Add(objConcorrente);
            comboBoxEdit_Concorrente.SelectedItem = objConcorrente;
            textEdit_Novo_Concorrente.Text = string.Empty;
        }

        /// <summary>
        /// The date keeps only its Date part, so a value of 14:30 is stored as midnight of the same
        /// day. A null EditValue gives null. A competitor or loss reason that is not selected gives
        /// a null ID.
        /// </summary>
        private Registro Montar_Registro()
        {
            return new Registro()
            {
                Posicao_ID = Posicao_Escolhida_ID(),
                Proxima_Acao = dateEdit_Proxima_Acao.EditValue != null ? (DateTime?)dateEdit_Proxima_Acao.DateTime.Date : null,
                Observacoes = memoEdit_Observacoes.Text,
                Email = textEdit_Email.Text,
                Telefone = textEdit_Telefone.Text,
                Concorrente_ID = (comboBoxEdit_Concorrente.SelectedItem as Item_Lista)?.ID,
                Motivo_Perda_ID = (comboBoxEdit_Motivo_Perda.SelectedItem as Item_Lista)?.ID,
            };
        }

        /// <summary>
        /// The position check comes first because an empty selection cannot build a meaningful
        /// Registro. The dialog closes with OK only after a save that returns no error.
        /// </summary>
        private void Salvar()
        {
            if (comboBoxEdit_Posicao.SelectedItem == null)
            {
                Util.Mensagem.Exibir_Informacao("Escolha a posição.");
                return;
            }

            Registro objRegistro = Montar_Registro();

            Exception ex = Gravar(objRegistro, null);

            // If the user declines in clsRestricoes.Validar, the form stays open. Otherwise the
            // same Registro is saved again with every restriction marked Autorizado, and any error
            // from that second save goes to the general handling below.
            if (ex is Orcamento_Restricoes_Exception objRestricoes)
            {
                clsRestricoes restricoes = new clsRestricoes();
                restricoes.Adicionar(objRestricoes.Restricoes);
                // This builds the full type name plus the method name, e.g.
                // "BriveVan.Vendas.Fluxo_Vendas.Orcamento.Posicao.frmOrcamento_Posicao.Salvar()".
                string sMetodo = GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()";
                if (!restricoes.Validar("Orçamento " + myDados.Numero, myDados.Orcamento_ID.ToString(), sMetodo, "Posição: " + comboBoxEdit_Posicao.Text, null)) return;
                List<clsRestricoes_Item> itens = objRestricoes.Restricoes.Select(r => new clsRestricoes_Item() { Descricao = r.Descricao, Diretiva = r.Diretiva, Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado }).ToList();

                ex = Gravar(objRegistro, itens);
            }

            if (ex != null)
            {
                Exibir_Erro(ex);
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Catches exceptions and returns them, so Salvar handles one error path. The busy
        /// indicator is released in finally whatever happens.
        /// </summary>
        private Exception Gravar(Registro registro, List<clsRestricoes_Item> autorizacoes)
        {
            this.CALTARIX_Trabalho_Iniciar();
            try
            {
                if (myHistorico_ID == string.Empty)
                {
                    return Orcamento_Posicao.Gravar(myDados, registro, autorizacoes, null);
                }
                else
                {
                    return Orcamento_Posicao.Gravar_Registro(myDados, myHistorico_ID, registro, autorizacoes, null);
                }
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                this.CALTARIX_Trabalho_Descansar();
            }
        }

        /// <summary>
        /// MensagemInformativa_Exception is shown as an information message. Every other exception
        /// goes to Util.Erros.Processar_Erro.
        /// </summary>
        private static void Exibir_Erro(Exception ex)
        {
            if (ex is MensagemInformativa_Exception)
            {
                Util.Mensagem.Exibir_Informacao(ex.Message);
            }
            else
            {
                Util.Erros.Processar_Erro(ex, null);
            }
        }
    }
}
