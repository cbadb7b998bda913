/*
 * Guides the user through four numbered steps that set up the connected base to send saved records
 * to one or more destination bases: load a model for a destination, check the Situação tab, apply
 * a reconciliation based on the Diferenças report, and turn the triggers on. The parent screen
 * supplies state through the Situacao_Atual and Resumo_Atual delegates and calls Definir_Base and
 * then Carregar. It listens for CALTARIX_Ir_Para to switch tabs and for CALTARIX_Operacao_Feita to
 * reload after a successful write. Gerenciar_Botoes recomputes every enable flag from the base,
 * the access flag and those delegates, and is called after each change. Every write action follows
 * one pattern: a typed confirmation, a session lock, Abrir reporting failure as text, a business
 * call returning an exception, Fechar in finally, and then Abrir's error shown ahead of any
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.IO;
using CALTARIX.Winforms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Negocios.Alreraismo;

namespace ValroZa.Alreraismo
{
    using Alreraismo = BriveVan.Negocios.Alreraismo.Alreraismo;
    using static BriveVan.Negocios.Alreraismo.Alreraismo;

    public class uscAlreraismo_Configurar : DevExpress.XtraEditors.XtraUserControl
    {
        #region Declarações

        /// <summary>
        /// Both texts are shown to the user as combo items. Aplicar tells the two forms apart by
        /// their position in the constructor's AddRange, not by this text.
        /// </summary>
        private const string cntForma_Alinhar = "Alinhar: inclui o que falta e regrava o que está diferente";
        private const string cntForma_So_Incluir = "Só incluir: não mexe no que já existe no destino";

        /// <summary>
        /// Target of every action and also the text in the confirmation prompts. It is null until
        /// Definir_Base receives a base, and while it is null Gerenciar_Botoes turns every action
        /// off.
        /// </summary>
        private BriveVan.Global.clsDatabase myBase;
        /// <summary>
        /// True once the model list and this server's base list were both read for myBase, and
        /// Carregar skips the reads while it is set.
        /// </summary>
        private bool myListas_Carregadas;
        /// <summary>
        /// This only adds an extra warning to Ligar's confirmation and never enables or disables a
        /// button.
        /// </summary>
        private bool myAplicou;  // reconciliação aplicada nesta tela depois da conexão atual

        /// <summary>
        /// Asks the parent to switch tabs. Diferencas true means the Diferenças tab, and false
        /// means the Situação tab.
        /// </summary>
        public event EventHandler<Ir_Para_EventArgs> CALTARIX_Ir_Para;
        // Pedido para a tela pai recarregar o estado das abas a partir da base.
        public event EventHandler<EventArgs> CALTARIX_Operacao_Feita;

        /// <summary>
        /// Supplied by the parent screen. Null means the state or report has not been read, and
        /// every caller returns or disables on null.
        /// </summary>
        internal Func<Situacao> Situacao_Atual = () => null;
        /// <summary>
        /// Returns the last report rows from the Diferenças tab. Atualizar_Relatorio and Aplicar
        /// total these rows, and Aplicar stays disabled while the delegate returns null.
        /// </summary>
        internal Func<List<Diferenca_Resumo>> Resumo_Atual = () => null;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControl_Diretiva;
        private DevExpress.XtraEditors.LabelControl labelControl_Passo1;
        private DevExpress.XtraEditors.LabelControl labelControl_Destino;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Destino;
        private DevExpress.XtraEditors.LabelControl labelControl_Modelo;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Modelo;
        private DevExpress.XtraEditors.LabelControl labelControl_Descricao;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Carregar;
        private DevExpress.XtraEditors.LabelControl labelControl_Passo2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Ir_Situacao;
        private DevExpress.XtraEditors.LabelControl labelControl_Passo3;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Ir_Diferencas;
        private DevExpress.XtraEditors.LabelControl labelControl_Forma;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Forma;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Aplicar;
        private DevExpress.XtraEditors.LabelControl labelControl_Relatorio;
        private DevExpress.XtraEditors.LabelControl labelControl_Passo4;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Ligar;
        private DevExpress.XtraEditors.PanelControl panelControl_Passos;
        /// <summary>
        /// Shows the per-table result of the last successful Aplicar in this control, and
        /// Definir_Base empties it.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Resultado;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Resultado;
        /// <summary>
        /// Each column binds by FieldName to the property of the same name on the
        /// Reconciliacao_Resultado rows that Aplicar assigns, so renaming a property blanks its
        /// column.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Resultado_Destino;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Resultado_Tabela;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Resultado_Gravadas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Resultado_Ainda_Faltam;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Resultado_Ainda_Diferentes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Resultado_Colididas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Resultado_Sobras;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Resultado_Erro;
        #endregion

        /// <summary>
        /// Tells the parent which tab to show.
        /// </summary>
        public class Ir_Para_EventArgs : EventArgs
        {
            public bool Diferencas { get; set; }
        }

        /// <summary>
        /// Builds the controls, fills the Forma choices, wires the handlers, and then resets to the
        /// no-base state.
        /// </summary>
        public uscAlreraismo_Configurar()
        {
            InitializeComponent();

            // The result grid uses the same column attributes as the Situação grid.
            gridView_Resultado.CALTARIX_Ajustar_UI(uscAlreraismo_Situacao.Atributos_Grade());

            // Alinhar is added first, so it sits at index 0 and is the default. Aplicar reads
            // index 1 as Só incluir.
            comboBoxEdit_Forma.Properties.Items.AddRange(new object[] { cntForma_Alinhar, cntForma_So_Incluir });
            comboBoxEdit_Forma.SelectedIndex = 0;

            // Selection changes re-evaluate whether Carregar can be enabled.
            comboBoxEdit_Destino.SelectedIndexChanged += delegate { Gerenciar_Botoes(); };
            comboBoxEdit_Modelo.SelectedIndexChanged += delegate { Gerenciar_Botoes(); };

            // The handlers only delegate, and each action reads fresh state from the delegates at
            // click time.
            simpleButton_Carregar.Click += delegate { Carregar_Modelo(); };
            // The event is raised only when the parent has subscribed. Otherwise the click does
            // nothing.
            simpleButton_Ir_Situacao.Click += delegate { if (CALTARIX_Ir_Para != null) CALTARIX_Ir_Para(this, new Ir_Para_EventArgs { Diferencas = false }); };
            simpleButton_Ir_Diferencas.Click += delegate { if (CALTARIX_Ir_Para != null) CALTARIX_Ir_Para(this, new Ir_Para_EventArgs { Diferencas = true }); };
            simpleButton_Aplicar.Click += delegate { Aplicar(); };
            simpleButton_Ligar.Click += delegate { Ligar(); };

            // Starts with no base, so Gerenciar_Botoes disables every action, including the
            // navigation buttons.
            Definir_Base(null);
        }

        /// <summary>
        /// Every enable rule in Gerenciar_Botoes starts from this value.
        /// </summary>
        internal static bool Possui_Acesso()
        {
            // Reads the logged-on user's flag on every call, so a change there shows up on the
            // next Gerenciar_Botoes.
            return Util.Logon.Acesso_Alreraismo_Configurar;
        }

        /// <summary>
        /// Resets this control for a new connection, or for none when objBase is null. It clears
        /// the lists, the description, the result grid and both flags, but reads nothing, so the
        /// lists are filled on the next Carregar.
        /// </summary>
        internal void Definir_Base(BriveVan.Global.clsDatabase objBase)
        {
            myBase = objBase;
            // Clearing both flags forces the next Carregar to read the lists for the new base, and
            // Ligar to warn again.
            myListas_Carregadas = false;
            myAplicou = false;

            comboBoxEdit_Destino.Properties.Items.Clear();
            comboBoxEdit_Modelo.Properties.Items.Clear();
            textEdit_Descricao.Text = string.Empty;
            // Results from an earlier Aplicar belong to the previous base, so the grid is emptied.
            gridControl_Resultado.DataSource = null;

            // The text depends on the directive alone, while Gerenciar_Botoes decides separately
            // what is enabled.
            labelControl_Diretiva.Text = Possui_Acesso()
                ? "Implantação numa base nova, nos passos abaixo, em ordem. Tudo fica no Histórico."
                : "Você não tem a diretiva de configuração do alreraismo. Os passos ficam visíveis, mas só quem tem a diretiva executa.";

            Gerenciar_Botoes();
        }

        /// <summary>
        /// Refreshes the report label, then reads the models and this server's bases into the two
        /// combos. The read happens once per base and only when the state shows the engine
        /// installed.
        /// </summary>
        internal void Carregar()
        {
            // The report label is refreshed before the early returns, so it stays current every
            // time this runs, even when the lists are already loaded.
            Atualizar_Relatorio();

            // Lists are read once per base. myListas_Carregadas is set only after a successful
            // read, so a failure is retried on the next call.
            if (myBase == null || myListas_Carregadas)
            {
                Gerenciar_Botoes();
                return;
            }

            var sit = Situacao_Atual();
            // With no state yet, or no engine, nothing is read and myListas_Carregadas stays
            // false, so a later call tries again.
            if (sit == null || !sit.Motor_Instalado)
            {
                Gerenciar_Botoes();
                return;
            }

            // Failures are collected rather than thrown, so Fechar and CALTARIX_Trabalho_Descansar
            // run in finally before any message box appears.
            Exception objException = null;
            string sErro = string.Empty;
            var modelos = new List<Modelo>();
            var bases = new List<string>();
            ConexaoSqlClient objConexao = null;
            this.CALTARIX_Trabalho_Iniciar();
            try
            {
                // Abrir reports failure as text instead of throwing, and empty text means the
                // connection is open. Fechar in finally runs even when Abrir failed.
                sErro = clsAlreraismo_Apoio.Abrir(myBase, out objConexao);
                if (string.IsNullOrEmpty(sErro))
                {
                    objException = Alreraismo.Ler_Modelos(objConexao, out modelos);
                    // The bases are read only when the model read succeeded, so objException keeps
                    // the first failure.
                    if (objException == null) objException = Alreraismo.Ler_Bases_Destino(objConexao, out bases);
                }
            }
            catch (Exception ex) { objException = ex; }
            finally { clsAlreraismo_Apoio.Fechar(objConexao); this.CALTARIX_Trabalho_Descansar(); }

            // The Abrir error is shown in preference to any exception.
            if (!string.IsNullOrEmpty(sErro)) { Util.Mensagem.Exibir_Aviso(sErro, this); return; }
            // After either failure the flag stays false and the combos are left as Definir_Base
            // left them.
            if (objException != null) { clsAlreraismo_Apoio.Exibir_Falha(objException, "ler os modelos e as bases deste servidor", this); return; }

            // Marked loaded only after both reads succeeded.
            myListas_Carregadas = true;
            comboBoxEdit_Modelo.Properties.Items.Clear();
            // The items are Modelo objects, which Gerenciar_Botoes and Carregar_Modelo recognise
            // by type.
            comboBoxEdit_Modelo.Properties.Items.AddRange(modelos.Cast<object>().ToArray());
            // A model is preselected only when exactly one exists. Otherwise the user must pick
            // one, and Carregar stays disabled until then.
            comboBoxEdit_Modelo.SelectedIndex = modelos.Count == 1 ? 0 : -1;

            comboBoxEdit_Destino.Properties.Items.Clear();
            // The destination items are plain strings, read back with "as string" in
            // Carregar_Modelo.
            comboBoxEdit_Destino.Properties.Items.AddRange(bases.Cast<object>().ToArray());
            var dest = sit.Destinos.FirstOrDefault();
            // The first configured destination is preselected. IndexOf gives -1 when that base is
            // not among this server's bases, which leaves nothing selected.
            comboBoxEdit_Destino.SelectedIndex = dest == null ? -1 : bases.IndexOf(dest.Base);
            // The description is filled even when the destination could not be selected.
            if (dest != null) textEdit_Descricao.Text = dest.Descricao;

            Gerenciar_Botoes();
        }

        /// <summary>
        /// Sums the report rows across all tables. Rows with Faltam 3 and 4 show "faltam 7". An
        /// empty list is still a report and shows zeros, not the "not generated" text.
        /// </summary>
        internal void Atualizar_Relatorio()
        {
            var resumo = Resumo_Atual();
            labelControl_Relatorio.Text = resumo == null
                ? "Relatório ainda não gerado na aba Diferenças."
                : string.Format("Relatório gerado: faltam {0:N0}, diferentes {1:N0}, chave colidida {2:N0}.",
                        resumo.Sum(r => r.Faltam), resumo.Sum(r => r.Diferentes), resumo.Sum(r => r.Colididas));
            // Called last because whether a report exists also decides whether Aplicar is enabled.
            Gerenciar_Botoes();
        }

        /// <summary>
        /// Keeps no state of its own and recomputes every flag from myBase, the access flag, the
        /// delegates and the current combo selections, so repeated calls give the same result for
        /// the same inputs.
        /// </summary>
        internal void Gerenciar_Botoes()
        {
            // Without a base, Situacao_Atual is not called and everything that needs a
            // configuration stays off.
            var sit = myBase == null ? null : Situacao_Atual();
            bool bConfigurar = Possui_Acesso() && sit != null && sit.Motor_Instalado;
            // bDestino implies bConfigurar, so Forma, Aplicar and Ligar also require the directive
            // and an installed engine.
            bool bDestino = bConfigurar && sit.Destinos.Count > 0;

            // Destination, model and description stay editable before any destination exists,
            // because step 1 creates the first one.
            comboBoxEdit_Destino.Enabled = bConfigurar;
            comboBoxEdit_Modelo.Enabled = bConfigurar;
            textEdit_Descricao.Enabled = bConfigurar;
            comboBoxEdit_Forma.Enabled = bDestino;

            // Loading requires both a selected destination and a real Modelo item, not just any
            // selection.
            simpleButton_Carregar.Enabled = bConfigurar && comboBoxEdit_Destino.SelectedIndex >= 0
                    && comboBoxEdit_Modelo.SelectedItem is Modelo;
            // Navigation needs only a connection, not the directive or an installed engine.
            simpleButton_Ir_Situacao.Enabled = myBase != null;
            simpleButton_Ir_Diferencas.Enabled = myBase != null;

            // Applying needs a report from the Diferenças tab and at least one destination marked
            // Ligado.
            simpleButton_Aplicar.Enabled = bDestino && sit.Destinos.Any(d => d.Ligado) && Resumo_Atual() != null;
            // Turning on needs only a destination, not a reconciliation, so Ligar warns when
            // myAplicou is false.
            simpleButton_Ligar.Enabled = bDestino;
        }
        #region Carregar modelo

        // Confirmação digitada: carregar o modelo reescreve em lote as regras de replicação do destino.
        private void Carregar_Modelo()
        {
            // State and selections are read at click time. Without state, a Modelo item or a
            // destination string, the method returns silently.
            var sit = Situacao_Atual();
            var modelo = comboBoxEdit_Modelo.SelectedItem as Modelo;
            string sDestino = comboBoxEdit_Destino.SelectedItem as string;
            if (sit == null || modelo == null || string.IsNullOrEmpty(sDestino)) return;

            // Destination names are compared ignoring case, so a base already configured with
            // different casing still counts as existing.
            bool bJa = sit.Destinos.Any(d => string.Equals(d.Base, sDestino, StringComparison.OrdinalIgnoreCase));
            // If any table already has a write trigger, the new destination starts receiving saves
            // as soon as the model is loaded, before any reconciliation. The confirmation text
            // depends on this.
            bool bPropagam = sit.Tabelas.Any(t => t.Trigger_Gravacao);
            // The message covers three cases, checked in order: already a destination, otherwise
            // write triggers already exist, otherwise nothing is copied yet. A destination that is
            // already configured gets the first text whether or not triggers exist.
            string sMensagem = "Modelo " + modelo.Nome + ": " + modelo.Descricao + "\n\n"
                    + (bJa
                    ? sDestino + " já é destino desta base. As regras dele são refeitas pelo modelo e qualquer ajuste feito à mão nelas se perde."
                    : (bPropagam
                    ? "Esta base já manda cadastros para outra. A partir de agora, o cadastro salvo aqui também vai para " + sDestino + ", antes da reconciliação."
                    : "Nenhum cadastro é copiado agora. O alreraismo só começa no passo 4."));

            // A false result ends the method before any connection is opened or the lock is taken.
            if (!clsAlreraismo_Apoio.Confirmar_Digitado(this,
                    "Digite SIM para carregar o modelo " + modelo.Nome + " de " + myBase + " para " + sDestino + ".", sMensagem)) return;

            Exception objException = null;
            string sErro = string.Empty;
            ConexaoSqlClient objConexao = null;
            this.CALTARIX_Trabalho_Iniciar();
            try
            {
                // The session lock covers opening the connection and the operation. The connection
                // is closed in finally, after the lock is released.
                using (var objBloqueio = Sessao.clsBloqueio_Sessao.Operacao())
                {
                    // The model name, the chosen destination, the trimmed description and
                    // clsAlreraismo_Apoio.Tecnico() are passed to the business call only when
                    // Abrir returned no error text.
                    sErro = clsAlreraismo_Apoio.Abrir(myBase, out objConexao);
                    if (string.IsNullOrEmpty(sErro))
                        objException = Alreraismo.Carregar_Modelo(objConexao, modelo.Nome, sDestino,
                                textEdit_Descricao.Text.Trim(), clsAlreraismo_Apoio.Tecnico());
                }
            }
            catch (Exception ex) { objException = ex; }
            finally { clsAlreraismo_Apoio.Fechar(objConexao); this.CALTARIX_Trabalho_Descansar(); }

            // The error order matches Carregar: Abrir's text first, then the exception. Neither
            // failure path raises CALTARIX_Operacao_Feita.
            if (!string.IsNullOrEmpty(sErro)) { Util.Mensagem.Exibir_Aviso(sErro, this); return; }
            if (objException != null) { clsAlreraismo_Apoio.Exibir_Falha(objException, "carregar o modelo para " + sDestino, this); return; }

            // Raised only on success, so the parent reloads the state and Situacao_Atual reflects
            // the new destination.
            if (CALTARIX_Operacao_Feita != null) CALTARIX_Operacao_Feita(this, EventArgs.Empty);
            Util.Mensagem.Exibir_Informacao("Modelo " + modelo.Nome + " carregado para " + sDestino + ".\n\nPróximo passo: confira a aba Situação (passo 2).", this);
        }
        #endregion

        #region Reconciliar

        // Grava o que falta e, em Alinhar, regrava o que está diferente. Chave colidida não é gravada
        // e o que sobra no destino não é apagado.
        private void Aplicar()
        {
            var resumo = Resumo_Atual();
            // The button is already off without a report, and this repeats the check at click
            // time.
            if (resumo == null) return;

            // Index 1 is cntForma_So_Incluir only because of the order used in the AddRange in the
            // constructor. Reordering those items silently swaps the two forms.
            bool só_incluir = comboBoxEdit_Forma.SelectedIndex == 1;
            // The totals span every table. Rows with (Faltam 2, Diferentes 0) and (Faltam 0,
            // Diferentes 3) give faltam 2 and dif 3, so either form would proceed.
            int faltam = resumo.Sum(r => r.Faltam);
            int dif = resumo.Sum(r => r.Diferentes);
            int colid = resumo.Sum(r => r.Colididas);
            int sobras = resumo.Sum(r => r.Sobras);
            // A table counts as failed whenever Erro is not the empty string.
            int comErro = resumo.Count(r => r.Erro != string.Empty);
            // Only missing rows give Só incluir something to do, while Alinhar also rewrites
            // differing rows. With faltam 0 and dif 5, Alinhar goes on and Só incluir stops here.
            // Collided keys and leftovers never count as work.
            if (faltam == 0 && (só_incluir || dif == 0))
            {
                // The text names the reason for the selected form, which saves a confirmation that
                // would write nothing.
                Util.Mensagem.Exibir_Informacao(só_incluir ? "Não falta nada no destino. Só incluir não teria o que gravar."
                        : "O relatório não mostra nada faltando nem diferente. Não há o que aplicar.", this);
                return;
            }

            // Sobras and colid appear only in the message and never decide whether the apply runs.
            string sMensagem = string.Format("Pelo relatório: faltam {0:N0}, diferentes {1:N0}, chave colidida {2:N0}, sobram no destino {3:N0}.\n\n"
                    + (só_incluir ? "Só incluir: grava o que falta. O que está diferente fica como está no destino."
                    : "Alinhar: grava o que falta e regrava o que está diferente com o valor desta base. Tabela só de inclusão (tipo de movimento, por exemplo) continua com o valor do destino.")
                    + "\n\nChave colidida nunca é gravada. O que sobra no destino não é apagado.", faltam, dif, colid, sobras);
            // These numbers come from the last report, not from a new read of the bases.
            if (comErro > 0) sMensagem += string.Format("\n\n{0} tabelas deram erro no relatório e vão dar de novo. Veja a coluna Erro na aba Diferenças.", comErro);

            if (!clsAlreraismo_Apoio.Confirmar_Digitado(this,
                    "Digite SIM para aplicar a reconciliação de " + myBase + ".", sMensagem)) return;

            Exception objException = null;
            string sErro = string.Empty;
            var resultado = new List<Reconciliacao_Resultado>();
            ConexaoSqlClient objConexao = null;
            this.CALTARIX_Trabalho_Iniciar();
            try
            {
                using (var objBloqueio = Sessao.clsBloqueio_Sessao.Operacao())
                {
                    // The só_incluir flag goes to the business layer, which decides whether
                    // differing rows are rewritten.
                    sErro = clsAlreraismo_Apoio.Abrir(myBase, out objConexao);
                    if (string.IsNullOrEmpty(sErro))
                        objException = Alreraismo.Aplicar_Reconciliacao(objConexao, só_incluir,
                                clsAlreraismo_Apoio.Tecnico(), out resultado);
                }
            }
            catch (Exception ex) { objException = ex; }
            finally { clsAlreraismo_Apoio.Fechar(objConexao); this.CALTARIX_Trabalho_Descansar(); }

            // A failure leaves myAplicou unchanged, and the grid keeps whatever it showed before.
            if (!string.IsNullOrEmpty(sErro)) { Util.Mensagem.Exibir_Aviso(sErro, this); return; }
            if (objException != null) { clsAlreraismo_Apoio.Exibir_Falha(objException, "aplicar a reconciliação", this); return; }

            // Set only after a successful apply. It is cleared again by Definir_Base, so the Ligar
            // warning reappears for a new connection.
            myAplicou = true;
            // Rows with the most left undone come first, and an error adds 1. A table with 3 still
            // missing plus an error scores 4 and sorts above one with 2 still different. Ties are
            // ordered by table name.
            gridControl_Resultado.DataSource = resultado
                    .OrderByDescending(r => r.Ainda_Faltam + r.Ainda_Diferentes + r.Colididas + (r.Erro != string.Empty ? 1 : 0))
                    .ThenBy(r => r.Tabela).ToList();
            // Raised only after a successful apply, so the parent reloads its state.
            if (CALTARIX_Operacao_Feita != null) CALTARIX_Operacao_Feita(this, EventArgs.Empty);
            // Each figure is summed over the result rows. Rows with Gravadas 10 and 5 report
            // "Gravados: 15", and the last figure counts rows whose Erro is not empty.
            Util.Mensagem.Exibir_Informacao(string.Format("Reconciliação aplicada.\n\nGravados: {0:N0}\nAinda faltam: {1:N0}\nAinda diferentes: {2:N0}\nChave colidida: {3:N0}\nTabelas com erro: {4}\n\nO detalhe por tabela está na grade. Próximo passo: ligar (passo 4).",
                    resultado.Sum(r => r.Gravadas), resultado.Sum(r => r.Ainda_Faltam), resultado.Sum(r => r.Ainda_Diferentes),
                    resultado.Sum(r => r.Colididas), resultado.Count(r => r.Erro != string.Empty)), this);
        }
        #endregion

        #region Ligar

        // Liga os triggers nas tabelas configuradas desta base, sem copiar nada. A partir dela,
        // cadastro salvo nela vai para o destino na hora.
        private void Ligar()
        {
            // Checked again at click time, because without destinations there is nothing to send
            // saves to.
            var sit = Situacao_Atual();
            if (sit == null || sit.Destinos.Count == 0) return;
            // The confirmation names every configured destination, because the triggers send saves
            // to all of them.
            string sDestinos = string.Join(", ", sit.Destinos.Select(d => d.Base));

            string sMensagem = string.Format("Os triggers são criados nas tabelas configuradas. O cadastro incluído ou alterado em {0} passa a ser gravado em {1} na hora.", myBase, sDestinos);
            // The warning depends only on this control's flag, not on whether the destination
            // really matches.
            if (!myAplicou)
                sMensagem += "\n\nA reconciliação não foi aplicada nesta tela desde que você conectou. Se o destino ainda não está igual, o que falta nele só chega quando o registro for alterado aqui. Para alinhar antes, faça o passo 3.";

            if (!clsAlreraismo_Apoio.Confirmar_Digitado(this,
                    "Digite SIM para ligar o alreraismo de " + myBase + ".", sMensagem)) return;

            Exception objException = null;
            string sErro = string.Empty;
            var resultado = new List<Trigger_Resultado>();
            ConexaoSqlClient objConexao = null;
            this.CALTARIX_Trabalho_Iniciar();
            try
            {
                using (var objBloqueio = Sessao.clsBloqueio_Sessao.Operacao())
                {
                    // The same lock, open and close pattern as the other writes. Recriar_Triggers
                    // fills resultado, which the final message counts.
                    sErro = clsAlreraismo_Apoio.Abrir(myBase, out objConexao);
                    if (string.IsNullOrEmpty(sErro))
                        objException = Alreraismo.Recriar_Triggers(objConexao, clsAlreraismo_Apoio.Tecnico(), out resultado);
                }
            }
            catch (Exception ex) { objException = ex; }
            finally { clsAlreraismo_Apoio.Fechar(objConexao); this.CALTARIX_Trabalho_Descansar(); }

            if (!string.IsNullOrEmpty(sErro)) { Util.Mensagem.Exibir_Aviso(sErro, this); return; }
            // On failure nothing is raised, so the parent keeps its previous state.
            if (objException != null) { clsAlreraismo_Apoio.Exibir_Falha(objException, "ligar o alreraismo", this); return; }

            if (CALTARIX_Operacao_Feita != null) CALTARIX_Operacao_Feita(this, EventArgs.Empty);
            // Entries are counted by their Acao text. Three "criado" and one "recriado" show 3 and
            // 1, and any other Acao value is counted in neither.
            Util.Mensagem.Exibir_Informacao(string.Format("Alreraismo ligado em {0}.\n\nTriggers criados: {1}\nRefeitos: {2}\n\nConfira na aba Situação: a aba Tabelas não pode mostrar \"sem trigger\" no título.",
                    myBase, resultado.Count(r => r.Acao == "criado"), resultado.Count(r => r.Acao == "recriado")), this);
        }
        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer container when it is present, then lets the base control release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a top-docked panel holding the four steps above a grid that fills the rest. The
        /// grid is added to Controls before the panel, which with WinForms docking lets the Fill
        /// grid take only the space below the panel. The Forma items and the click handlers are
        /// added in the constructor, not here.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl_Diretiva = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Passo1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Destino = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Destino = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Modelo = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Modelo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Descricao = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Descricao = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Carregar = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Passo2 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Ir_Situacao = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Passo3 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Ir_Diferencas = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Forma = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Forma = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_Aplicar = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Relatorio = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Passo4 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Ligar = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl_Passos = new DevExpress.XtraEditors.PanelControl();
            this.gridControl_Resultado = new DevExpress.XtraGrid.GridControl();
            this.gridView_Resultado = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Resultado_Destino = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Resultado_Tabela = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Resultado_Gravadas = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Resultado_Ainda_Faltam = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Resultado_Ainda_Diferentes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Resultado_Colididas = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Resultado_Sobras = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Resultado_Erro = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Destino.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Modelo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Forma.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Passos)).BeginInit();
            this.panelControl_Passos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Resultado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Resultado)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl_Diretiva
            // 
            this.labelControl_Diretiva.Location = new System.Drawing.Point(8, 10);
            this.labelControl_Diretiva.Name = "labelControl_Diretiva";
            this.labelControl_Diretiva.Size = new System.Drawing.Size(300, 13);
            this.labelControl_Diretiva.TabIndex = 0;
            this.labelControl_Diretiva.Text = "Configurar exige a diretiva de configuração do alreraismo.";
            // 
            // labelControl_Passo1
            // 
            this.labelControl_Passo1.Location = new System.Drawing.Point(8, 38);
            this.labelControl_Passo1.Name = "labelControl_Passo1";
            this.labelControl_Passo1.Size = new System.Drawing.Size(300, 13);
            this.labelControl_Passo1.TabIndex = 0;
            this.labelControl_Passo1.Text = "1. Destino e modelo. Escolha a base que vai receber os cadastros e o modelo. Carregar não liga nada.";
            // 
            // labelControl_Destino
            // 
            this.labelControl_Destino.Location = new System.Drawing.Point(8, 63);
            this.labelControl_Destino.Name = "labelControl_Destino";
            this.labelControl_Destino.Size = new System.Drawing.Size(300, 13);
            this.labelControl_Destino.TabIndex = 0;
            this.labelControl_Destino.Text = "Base de destino:";
            // 
            // comboBoxEdit_Destino
            // 
            this.comboBoxEdit_Destino.Location = new System.Drawing.Point(100, 60);
            this.comboBoxEdit_Destino.Name = "comboBoxEdit_Destino";
            this.comboBoxEdit_Destino.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Destino.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_Destino.Size = new System.Drawing.Size(260, 20);
            this.comboBoxEdit_Destino.TabIndex = 1;
            // 
            // labelControl_Modelo
            // 
            this.labelControl_Modelo.Location = new System.Drawing.Point(372, 63);
            this.labelControl_Modelo.Name = "labelControl_Modelo";
            this.labelControl_Modelo.Size = new System.Drawing.Size(300, 13);
            this.labelControl_Modelo.TabIndex = 0;
            this.labelControl_Modelo.Text = "Modelo:";
            // 
            // comboBoxEdit_Modelo
            // 
            this.comboBoxEdit_Modelo.Location = new System.Drawing.Point(418, 60);
            this.comboBoxEdit_Modelo.Name = "comboBoxEdit_Modelo";
            this.comboBoxEdit_Modelo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Modelo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_Modelo.Size = new System.Drawing.Size(150, 20);
            this.comboBoxEdit_Modelo.TabIndex = 2;
            // 
            // labelControl_Descricao
            // 
            this.labelControl_Descricao.Location = new System.Drawing.Point(580, 63);
            this.labelControl_Descricao.Name = "labelControl_Descricao";
            this.labelControl_Descricao.Size = new System.Drawing.Size(300, 13);
            this.labelControl_Descricao.TabIndex = 0;
            this.labelControl_Descricao.Text = "Descrição:";
            // 
            // textEdit_Descricao
            // 
            this.textEdit_Descricao.Location = new System.Drawing.Point(638, 60);
            this.textEdit_Descricao.Name = "textEdit_Descricao";
            this.textEdit_Descricao.Properties.MaxLength = 200;
            this.textEdit_Descricao.Size = new System.Drawing.Size(190, 20);
            this.textEdit_Descricao.TabIndex = 3;
            // 
            // simpleButton_Carregar
            // 
            this.simpleButton_Carregar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Carregar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Carregar.Location = new System.Drawing.Point(840, 58);
            this.simpleButton_Carregar.Name = "simpleButton_Carregar";
            this.simpleButton_Carregar.Size = new System.Drawing.Size(150, 23);
            this.simpleButton_Carregar.TabIndex = 4;
            this.simpleButton_Carregar.Text = "Carregar Modelo";
            // 
            // labelControl_Passo2
            // 
            this.labelControl_Passo2.Location = new System.Drawing.Point(8, 98);
            this.labelControl_Passo2.Name = "labelControl_Passo2";
            this.labelControl_Passo2.Size = new System.Drawing.Size(300, 13);
            this.labelControl_Passo2.TabIndex = 0;
            this.labelControl_Passo2.Text = "2. Confira na aba Situação: nenhum Erro em Problemas e Avisos, todas as tabelas existindo no destino e nenhum login sem acesso.";
            // 
            // simpleButton_Ir_Situacao
            // 
            this.simpleButton_Ir_Situacao.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Ir_Situacao.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Ir_Situacao.Location = new System.Drawing.Point(8, 118);
            this.simpleButton_Ir_Situacao.Name = "simpleButton_Ir_Situacao";
            this.simpleButton_Ir_Situacao.Size = new System.Drawing.Size(150, 23);
            this.simpleButton_Ir_Situacao.TabIndex = 5;
            this.simpleButton_Ir_Situacao.Text = "Ir para Situação";
            // 
            // labelControl_Passo3
            // 
            this.labelControl_Passo3.Location = new System.Drawing.Point(8, 158);
            this.labelControl_Passo3.Name = "labelControl_Passo3";
            this.labelControl_Passo3.Size = new System.Drawing.Size(300, 13);
            this.labelControl_Passo3.TabIndex = 0;
            this.labelControl_Passo3.Text = "3. Gere o relatório na aba Diferenças e confira. Depois aplique aqui, escolhendo a forma.";
            // 
            // simpleButton_Ir_Diferencas
            // 
            this.simpleButton_Ir_Diferencas.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Ir_Diferencas.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Ir_Diferencas.Location = new System.Drawing.Point(8, 178);
            this.simpleButton_Ir_Diferencas.Name = "simpleButton_Ir_Diferencas";
            this.simpleButton_Ir_Diferencas.Size = new System.Drawing.Size(150, 23);
            this.simpleButton_Ir_Diferencas.TabIndex = 6;
            this.simpleButton_Ir_Diferencas.Text = "Ir para Diferenças";
            // 
            // labelControl_Forma
            // 
            this.labelControl_Forma.Location = new System.Drawing.Point(170, 183);
            this.labelControl_Forma.Name = "labelControl_Forma";
            this.labelControl_Forma.Size = new System.Drawing.Size(300, 13);
            this.labelControl_Forma.TabIndex = 0;
            this.labelControl_Forma.Text = "Forma:";
            // 
            // comboBoxEdit_Forma
            // 
            this.comboBoxEdit_Forma.Location = new System.Drawing.Point(210, 180);
            this.comboBoxEdit_Forma.Name = "comboBoxEdit_Forma";
            this.comboBoxEdit_Forma.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Forma.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_Forma.Size = new System.Drawing.Size(330, 20);
            this.comboBoxEdit_Forma.TabIndex = 7;
            // 
            // simpleButton_Aplicar
            // 
            this.simpleButton_Aplicar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Aplicar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Aplicar.Location = new System.Drawing.Point(550, 178);
            this.simpleButton_Aplicar.Name = "simpleButton_Aplicar";
            this.simpleButton_Aplicar.Size = new System.Drawing.Size(170, 23);
            this.simpleButton_Aplicar.TabIndex = 8;
            this.simpleButton_Aplicar.Text = "Aplicar Reconciliação";
            // 
            // labelControl_Relatorio
            // 
            this.labelControl_Relatorio.Location = new System.Drawing.Point(730, 183);
            this.labelControl_Relatorio.Name = "labelControl_Relatorio";
            this.labelControl_Relatorio.Size = new System.Drawing.Size(300, 13);
            this.labelControl_Relatorio.TabIndex = 0;
            this.labelControl_Relatorio.Text = "Relatório ainda não gerado na aba Diferenças.";
            // 
            // labelControl_Passo4
            // 
            this.labelControl_Passo4.Location = new System.Drawing.Point(8, 218);
            this.labelControl_Passo4.Name = "labelControl_Passo4";
            this.labelControl_Passo4.Size = new System.Drawing.Size(300, 13);
            this.labelControl_Passo4.TabIndex = 0;
            this.labelControl_Passo4.Text = "4. Ligue. Os triggers são criados e o cadastro salvo nesta base passa a ir para o destino na hora.";
            // 
            // simpleButton_Ligar
            // 
            this.simpleButton_Ligar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Ligar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Ligar.Location = new System.Drawing.Point(8, 238);
            this.simpleButton_Ligar.Name = "simpleButton_Ligar";
            this.simpleButton_Ligar.Size = new System.Drawing.Size(150, 23);
            this.simpleButton_Ligar.TabIndex = 9;
            this.simpleButton_Ligar.Text = "Ligar Alreraismo";
            // 
            // panelControl_Passos
            // 
            this.panelControl_Passos.Controls.Add(this.labelControl_Diretiva);
            this.panelControl_Passos.Controls.Add(this.labelControl_Passo1);
            this.panelControl_Passos.Controls.Add(this.labelControl_Destino);
            this.panelControl_Passos.Controls.Add(this.comboBoxEdit_Destino);
            this.panelControl_Passos.Controls.Add(this.labelControl_Modelo);
            this.panelControl_Passos.Controls.Add(this.comboBoxEdit_Modelo);
            this.panelControl_Passos.Controls.Add(this.labelControl_Descricao);
            this.panelControl_Passos.Controls.Add(this.textEdit_Descricao);
            this.panelControl_Passos.Controls.Add(this.simpleButton_Carregar);
            this.panelControl_Passos.Controls.Add(this.labelControl_Passo2);
            this.panelControl_Passos.Controls.Add(this.simpleButton_Ir_Situacao);
            this.panelControl_Passos.Controls.Add(this.labelControl_Passo3);
            this.panelControl_Passos.Controls.Add(this.simpleButton_Ir_Diferencas);
            this.panelControl_Passos.Controls.Add(this.labelControl_Forma);
            this.panelControl_Passos.Controls.Add(this.comboBoxEdit_Forma);
            this.panelControl_Passos.Controls.Add(this.simpleButton_Aplicar);
            this.panelControl_Passos.Controls.Add(this.labelControl_Relatorio);
            this.panelControl_Passos.Controls.Add(this.labelControl_Passo4);
            this.panelControl_Passos.Controls.Add(this.simpleButton_Ligar);
            this.panelControl_Passos.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Passos.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Passos.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Passos.Name = "panelControl_Passos";
            this.panelControl_Passos.Size = new System.Drawing.Size(1096, 272);
            this.panelControl_Passos.TabIndex = 0;
            // 
            // gridControl_Resultado
            // 
            this.gridControl_Resultado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Resultado.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Resultado.MainView = this.gridView_Resultado;
            this.gridControl_Resultado.Name = "gridControl_Resultado";
            this.gridControl_Resultado.Size = new System.Drawing.Size(1096, 358);
            this.gridControl_Resultado.TabIndex = 10;
            this.gridControl_Resultado.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gridView_Resultado});
            // 
            // gridView_Resultado
            // 
            this.gridView_Resultado.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gridColumn_Resultado_Destino,
                this.gridColumn_Resultado_Tabela,
                this.gridColumn_Resultado_Gravadas,
                this.gridColumn_Resultado_Ainda_Faltam,
                this.gridColumn_Resultado_Ainda_Diferentes,
                this.gridColumn_Resultado_Colididas,
                this.gridColumn_Resultado_Sobras,
                this.gridColumn_Resultado_Erro});
            this.gridView_Resultado.GridControl = this.gridControl_Resultado;
            this.gridView_Resultado.Name = "gridView_Resultado";
            this.gridView_Resultado.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Resultado_Destino
            // 
            this.gridColumn_Resultado_Destino.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Resultado_Destino.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Resultado_Destino.Caption = "Destino";
            this.gridColumn_Resultado_Destino.FieldName = "Destino";
            this.gridColumn_Resultado_Destino.Name = "gridColumn_Resultado_Destino";
            this.gridColumn_Resultado_Destino.Visible = true;
            this.gridColumn_Resultado_Destino.VisibleIndex = 0;
            this.gridColumn_Resultado_Destino.Width = 160;
            // 
            // gridColumn_Resultado_Tabela
            // 
            this.gridColumn_Resultado_Tabela.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Resultado_Tabela.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Resultado_Tabela.Caption = "Tabela";
            this.gridColumn_Resultado_Tabela.FieldName = "Tabela";
            this.gridColumn_Resultado_Tabela.Name = "gridColumn_Resultado_Tabela";
            this.gridColumn_Resultado_Tabela.Visible = true;
            this.gridColumn_Resultado_Tabela.VisibleIndex = 1;
            this.gridColumn_Resultado_Tabela.Width = 220;
            // 
            // gridColumn_Resultado_Gravadas
            // 
            this.gridColumn_Resultado_Gravadas.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Resultado_Gravadas.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Resultado_Gravadas.Caption = "Gravadas";
            this.gridColumn_Resultado_Gravadas.DisplayFormat.FormatString = "n0";
            this.gridColumn_Resultado_Gravadas.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Resultado_Gravadas.FieldName = "Gravadas";
            this.gridColumn_Resultado_Gravadas.Name = "gridColumn_Resultado_Gravadas";
            this.gridColumn_Resultado_Gravadas.Visible = true;
            this.gridColumn_Resultado_Gravadas.VisibleIndex = 2;
            this.gridColumn_Resultado_Gravadas.Width = 80;
            // 
            // gridColumn_Resultado_Ainda_Faltam
            // 
            this.gridColumn_Resultado_Ainda_Faltam.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Resultado_Ainda_Faltam.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Resultado_Ainda_Faltam.Caption = "Ainda faltam";
            this.gridColumn_Resultado_Ainda_Faltam.DisplayFormat.FormatString = "n0";
            this.gridColumn_Resultado_Ainda_Faltam.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Resultado_Ainda_Faltam.FieldName = "Ainda_Faltam";
            this.gridColumn_Resultado_Ainda_Faltam.Name = "gridColumn_Resultado_Ainda_Faltam";
            this.gridColumn_Resultado_Ainda_Faltam.Visible = true;
            this.gridColumn_Resultado_Ainda_Faltam.VisibleIndex = 3;
            this.gridColumn_Resultado_Ainda_Faltam.Width = 80;
            // 
            // gridColumn_Resultado_Ainda_Diferentes
            // 
            this.gridColumn_Resultado_Ainda_Diferentes.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Resultado_Ainda_Diferentes.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Resultado_Ainda_Diferentes.Caption = "Ainda diferentes";
            this.gridColumn_Resultado_Ainda_Diferentes.DisplayFormat.FormatString = "n0";
            this.gridColumn_Resultado_Ainda_Diferentes.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Resultado_Ainda_Diferentes.FieldName = "Ainda_Diferentes";
            this.gridColumn_Resultado_Ainda_Diferentes.Name = "gridColumn_Resultado_Ainda_Diferentes";
            this.gridColumn_Resultado_Ainda_Diferentes.Visible = true;
            this.gridColumn_Resultado_Ainda_Diferentes.VisibleIndex = 4;
            this.gridColumn_Resultado_Ainda_Diferentes.Width = 80;
            // 
            // gridColumn_Resultado_Colididas
            // 
            this.gridColumn_Resultado_Colididas.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Resultado_Colididas.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Resultado_Colididas.Caption = "Chave colidida";
            this.gridColumn_Resultado_Colididas.DisplayFormat.FormatString = "n0";
            this.gridColumn_Resultado_Colididas.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Resultado_Colididas.FieldName = "Colididas";
            this.gridColumn_Resultado_Colididas.Name = "gridColumn_Resultado_Colididas";
            this.gridColumn_Resultado_Colididas.Visible = true;
            this.gridColumn_Resultado_Colididas.VisibleIndex = 5;
            this.gridColumn_Resultado_Colididas.Width = 80;
            // 
            // gridColumn_Resultado_Sobras
            // 
            this.gridColumn_Resultado_Sobras.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Resultado_Sobras.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Resultado_Sobras.Caption = "Sobram no destino";
            this.gridColumn_Resultado_Sobras.DisplayFormat.FormatString = "n0";
            this.gridColumn_Resultado_Sobras.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Resultado_Sobras.FieldName = "Sobras";
            this.gridColumn_Resultado_Sobras.Name = "gridColumn_Resultado_Sobras";
            this.gridColumn_Resultado_Sobras.Visible = true;
            this.gridColumn_Resultado_Sobras.VisibleIndex = 6;
            this.gridColumn_Resultado_Sobras.Width = 80;
            // 
            // gridColumn_Resultado_Erro
            // 
            this.gridColumn_Resultado_Erro.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Resultado_Erro.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Resultado_Erro.Caption = "Erro";
            this.gridColumn_Resultado_Erro.FieldName = "Erro";
            this.gridColumn_Resultado_Erro.Name = "gridColumn_Resultado_Erro";
            this.gridColumn_Resultado_Erro.Visible = true;
            this.gridColumn_Resultado_Erro.VisibleIndex = 7;
            this.gridColumn_Resultado_Erro.Width = 380;
            // 
            // uscAlreraismo_Configurar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Resultado);
            this.Controls.Add(this.panelControl_Passos);
            this.Name = "uscAlreraismo_Configurar";
            this.Size = new System.Drawing.Size(1096, 630);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Destino.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Modelo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Forma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Passos)).EndInit();
            this.panelControl_Passos.ResumeLayout(false);
            this.panelControl_Passos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Resultado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Resultado)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
