/*
 * Connects to a database chosen from the list, builds a plan of what is still pending and applies
 * updates to that database: a full update, menus and directives only, or the procedures file only.
 * The constructor wires the buttons and the updater's log events. Conectar fills myContexto and
 * then calls Simular, which fills myPlano. Gerenciar_Botoes enables the buttons from myContexto,
 * myPlano and myArquivo. Aplicar checks the procedures file against the environment, asks for
 * confirmation through Confirmar and Montar_Resumo, runs the update, then calls Conectar again so
 * the plan shows what is left.
 */
using BriveVan.Global;
using BriveVan.Objetos;
using ValroZa.Sessao;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using System;
using System.Linq;
using Util;

namespace ValroZa.Updater
{
    /// <summary>Aba Updater: conectar numa base (do databases.xml), montar o plano do que falta
    /// e aplicar a atualizacao na base conectada.</summary>
    public partial class uscUpdater : XtraUserControl
    {
        /// <summary>
        /// Single updater for the control's lifetime; its log event is subscribed once in the
        /// constructor, so every Conectar, Montar_Plano and Aplicar call logs into uscUpdater_Log1.
        /// </summary>
        readonly clsUpdater myUpdater = new clsUpdater();
        /// <summary>
        /// Null until a connection attempt returns; Limpar sets it back to null, and every Conectar
        /// replaces it.
        /// </summary>
        clsUpdater_Contexto myContexto = null;
        /// <summary>
        /// Built only by Simular; Atualizar stays disabled unless it exists and reports Montado.
        /// </summary>
        clsUpdater_Plano myPlano = null;
        /// <summary>
        /// Set by the log handler whenever an Erro entry arrives and cleared at the start of
        /// Simular, so after Montar_Plano it tells whether planning logged an error.
        /// </summary>
        bool myHouve_Erro = false;
        /// <summary>
        /// Chosen procedures file; Limpar does not touch it, so it survives a change of base and is
        /// cleared only by Definir_Arquivo(null).
        /// </summary>
        clsUpdater_Arquivo_Procedures myArquivo = null;

        public uscUpdater()
        {
            InitializeComponent();

            // Runs for every log entry the updater raises, before the entry is shown, so
            // myHouve_Erro is already set when Simular reads it.
            myUpdater.CALTARIX_Log += (s, e) =>
            {
                if ( e.Tipo == eUpdater_Log_Tipo.Erro )  myHouve_Erro = true;
                uscUpdater_Log1.Registrar(e);
            };
            // Choosing another base drops the old context and plan, so Simular and Aplicar cannot
            // act on a base that is no longer selected.
            uscUpdater_Base1.CALTARIX_Base_Alterada += delegate { Limpar(); };
            uscUpdater_Simulacao1.CALTARIX_Ver_Script += UscUpdater_Simulacao1_CALTARIX_Ver_Script;

            barButtonItem_Conectar.ItemClick += BarButtonItem_Conectar_ItemClick;
            barButtonItem_Simular.ItemClick += (s, e) => Simular(true);
            barButtonItem_Atualizar.ItemClick += (s, e) => Aplicar(eUpdater_Operacao.Completa);
            barButtonItem_Menus.ItemClick += (s, e) => Aplicar(eUpdater_Operacao.So_Menus);
            barButtonItem_Procedures.ItemClick += (s, e) => Aplicar(eUpdater_Operacao.So_Procedures);
            // A null result from Escolher leaves the previously chosen file in place.
            barButtonItem_Arquivo.ItemClick += (s, e) =>
            {
                clsUpdater_Arquivo_Procedures objEscolhido = clsUpdater_Arquivo_Procedures.Escolher(this.FindForm());
                if ( objEscolhido != null )  Definir_Arquivo(objEscolhido);
            };
            barButtonItem_Fila.ItemClick += (s, e) =>
            {
                // The busy indicator covers only the construction of the queue form; it is
                // released before the dialog opens, and the form is disposed when the dialog
                // closes.
                this.CALTARIX_Trabalho_Iniciar();
                frmUpdater_Fila objFrm;
                try
                {
                    objFrm = new frmUpdater_Fila();
                }
                finally
                {
                    this.CALTARIX_Trabalho_Descansar();
                }
                using ( objFrm )
                    objFrm.ShowDialog(this.FindForm());
            };
            // Visibility is read once here from Logon, so a later change in access is not
            // reflected until the control is created again.
            barButtonItem_Versoes.Visibility = (Logon.Acesso_Versoes_Liberado ? BarItemVisibility.Always : BarItemVisibility.Never);
            barButtonItem_Versoes.ItemClick += (s, e) =>
            {
                using ( frmUpdater_Versoes objFrm = new frmUpdater_Versoes() )
                    objFrm.ShowDialog(this.FindForm());
            };
            barButtonItem_Editar_Conexoes.ItemClick += BarButtonItem_Editar_Conexoes_ItemClick;

            // Fills the base list last, after every handler is attached.
            uscUpdater_Base1.Carregar_Bases();
        }

        /// <summary>Tudo zerado: log, pendencias e contexto</summary>
        private void Limpar()
        {
            // The selected base and the chosen procedures file are kept; only the connection
            // state, the plan and both tabs are reset.
            myContexto = null;
            myPlano = null;
            uscUpdater_Log1.Limpar();
            uscUpdater_Simulacao1.Limpar();
            Gerenciar_Botoes();
            xtraTabControl_Updater.SelectedTabPage = xtraTabPage_Log;
        }

        private void Gerenciar_Botoes()
        {
            // The && short-circuit stops myContexto.Versao_Atual from being read when myContexto
            // is null. Simular and Menus need only a connection; Atualizar also needs a known
            // current version and a Montado plan; Procedures needs a chosen file.
            bool bConectado = (myContexto != null && myContexto.Conectado);
            barButtonItem_Simular.Enabled = bConectado;
            barButtonItem_Menus.Enabled = bConectado;
            barButtonItem_Atualizar.Enabled = bConectado && myContexto.Versao_Atual.HasValue
                && myPlano != null && myPlano.Montado;
            barButtonItem_Procedures.Enabled = bConectado && myArquivo != null;
        }

        private void Definir_Arquivo(clsUpdater_Arquivo_Procedures objArquivo)
        {
            myArquivo = objArquivo;
            // Called with null after the file is deleted, so the bar item and the Procedures
            // button are refreshed together.
            clsUpdater_Arquivo_Procedures.Exibir_Na_Barra(barStaticItem_Arquivo, objArquivo);
            Gerenciar_Botoes();
        }

        // ----- Conectar: le versao, ambiente e licenca da base escolhida -----

        private void BarButtonItem_Conectar_ItemClick(object sender, ItemClickEventArgs e)
        {
            clsDatabase objBase = uscUpdater_Base1.Base_Selecionada;
            if ( objBase == null )
            {
                // An empty selection stops here, before Limpar, so the current log and pending
                // items stay on screen.
                Mensagem.Exibir_Aviso("Nenhuma base escolhida.\n\nSe a lista está vazia, cadastre a base em Editar Conexões.",
                                      this);
                return;
            }
            // Clears the previous base's log and pending items before the new connection writes
            // its own.
            Limpar();
            Conectar(objBase);
        }

        private void Conectar(clsDatabase objBase)
        {
            this.CALTARIX_Trabalho_Iniciar();
            // Disabled while connecting so a second click cannot start a parallel connection; the
            // finally re-enables it even if Conectar throws.
            barButtonItem_Conectar.Enabled = false;
            try
            {
                uscUpdater_Base1.Limpar();
                // The session scope is held only around the database call and is released by using
                // even when the call throws.
                using ( clsBloqueio_Sessao.Operacao() )
                {
                    myContexto = myUpdater.Conectar(objBase, true);
                }
                uscUpdater_Base1.Exibir(myContexto);
            }
            finally
            {
                barButtonItem_Conectar.Enabled = true;
                this.CALTARIX_Trabalho_Descansar();
            }
            // Only a successful connection goes on to Simular(false), which keeps the connection
            // log instead of clearing it.
            Gerenciar_Botoes();

            // conectou: ja' monta o plano, pra tela nao abrir vazia
            if ( myContexto.Conectado )  Simular(false);
        }

        // ----- Simular: monta o plano e preenche a aba Pendencias -----

        private void Simular(bool bLimpar_Log)
        {
            // Without a live connection there is nothing to plan.
            if ( myContexto == null || !myContexto.Conectado )  return;

            this.CALTARIX_Trabalho_Iniciar();
            barButtonItem_Simular.Enabled = false;
            try
            {
                // The Simular button passes true; Conectar passes false so the connection messages
                // stay in the log.
                if ( bLimpar_Log )  uscUpdater_Log1.Limpar();
                uscUpdater_Simulacao1.Limpar();
                myHouve_Erro = false;
                // Cleared before building, so if Montar_Plano throws, Gerenciar_Botoes in the
                // finally sees no plan and keeps Atualizar disabled.
                myPlano = null;

                using ( clsBloqueio_Sessao.Operacao() )
                {
                    myPlano = myUpdater.Montar_Plano(myContexto);
                }
                uscUpdater_Simulacao1.Exibir(myPlano.Linhas);
            }
            finally
            {
                // Running in finally also re-enables Simular from the connection state, which
                // undoes the disable above.
                Gerenciar_Botoes();
                this.CALTARIX_Trabalho_Descansar();
            }

            // The Pendências tab opens only for a Montado plan with no logged error and at least
            // one line. For example, a plan with zero lines leaves the Log tab selected.
            if ( myPlano.Montado && !myHouve_Erro && myPlano.Linhas.Count > 0 )
                xtraTabControl_Updater.SelectedTabPage = xtraTabPage_Pendencias;
            else
                xtraTabControl_Updater.SelectedTabPage = xtraTabPage_Log;
        }

        // ----- Aplicar: confirma, aplica na base escolhida e reconecta -----

        private void Aplicar(eUpdater_Operacao eOperacao)
        {
            // Guards the direct calls from the ribbon, since a button can still fire between state
            // changes.
            if ( myContexto == null || !myContexto.Conectado )  return;
            if ( eOperacao == eUpdater_Operacao.So_Procedures && myArquivo == null )  return;

            // Menus-only never carries the file; the full update carries myArquivo, which may
            // already be null.
            clsUpdater_Arquivo_Procedures objArquivo = (
                eOperacao == eUpdater_Operacao.So_Menus ? null : myArquivo );
            // An empty reason means the file is accepted for this environment; with no file there
            // is nothing to check.
            string strMotivo_Recusa = ( objArquivo == null ? string.Empty : objArquivo.Motivo_Recusa(myContexto.Ambiente) );
            if ( !string.IsNullOrEmpty(strMotivo_Recusa) )
            {
                // For Procedures-only a refusal ends the operation. For the full update the user
                // may go on, and the file is then dropped for this run only while myArquivo stays
                // set.
                if ( eOperacao == eUpdater_Operacao.So_Procedures )
                {
                    Mensagem.Exibir_Aviso(strMotivo_Recusa, this);
                    return;
                }
                if ( Mensagem.Exibir_Pergunta_Sim_Nao(strMotivo_Recusa + "\n\nAtualizar esta base sem o arquivo de procedures?", this) != System.Windows.Forms.DialogResult.Yes )
                    return;
                objArquivo = null;
            }

            if ( !Confirmar(eOperacao, objArquivo, out bool bProducao, out char chrClassificacao) )  return;

            // Captured before Aplicar because the later Conectar replaces myContexto; eAmbiente is
            // the pre-update environment used for the deletion offer.
            clsDatabase objBase = myContexto.Base;
            eUpdater_Ambiente eAmbiente = myContexto.Ambiente;
            // Every button that can start or change an operation is disabled; Fila, Versões and
            // Editar Conexões are left as they are.
            this.CALTARIX_Trabalho_Iniciar();
            barButtonItem_Conectar.Enabled = false;
            barButtonItem_Simular.Enabled = false;
            barButtonItem_Atualizar.Enabled = false;
            barButtonItem_Menus.Enabled = false;
            barButtonItem_Procedures.Enabled = false;
            barButtonItem_Arquivo.Enabled = false;
            xtraTabControl_Updater.SelectedTabPage = xtraTabPage_Log;

            char chrResultado;
            try
            {
                using ( clsBloqueio_Sessao.Operacao() )
                {
                    // With no plan built, an empty plan is passed in its place.
                    chrResultado = myUpdater.Aplicar(myContexto, myPlano ?? new clsUpdater_Plano(), eOperacao, objArquivo, bProducao, chrClassificacao);
                }
            }
            finally
            {
                // Only Conectar and Arquivo are restored here; the other buttons come back through
                // Gerenciar_Botoes inside the Conectar call below.
                barButtonItem_Conectar.Enabled = true;
                barButtonItem_Arquivo.Enabled = true;
                this.CALTARIX_Trabalho_Descansar();
            }

            // Reconnecting rereads version and environment and rebuilds the plan, so Pendências
            // lists whatever the update left undone.
            Conectar(objBase);                 // se reconecta e refaz o plano
            // Set again because Simular, run by Conectar, may have switched to Pendências.
            xtraTabControl_Updater.SelectedTabPage = xtraTabPage_Log;

            // 'O' is full success, 'R' is success with warnings, and any other value is shown as
            // an unfinished update.
            switch ( chrResultado )
            {
                case 'O':
                    Mensagem.Exibir_Informacao("Atualização concluída com sucesso.", this);
                    break;
                case 'R':
                    Mensagem.Exibir_Aviso("Atualização concluída com ressalvas.\n\nVeja os avisos no log.", this);
                    break;
                default:
                    Mensagem.Exibir_Erro("A atualização não terminou.\n\nO motivo está no log. O que foi aplicado antes do erro continua aplicado, e a simulação foi refeita com o que falta.", this);
                    break;
            }

            // deu certo e o arquivo nao era o da estacao: vira lixo, oferece apagar
            if ( objArquivo != null && chrResultado != 'E' && eAmbiente != eUpdater_Ambiente.Copia_Estacao )
            {
                // Reached for 'O' or 'R' with a file that was actually applied outside a
                // workstation copy; the file is forgotten only if the user accepts deleting it.
                if ( objArquivo.Oferecer_Exclusao(this) )  Definir_Arquivo(null);
            }
        }

        private bool Confirmar(eUpdater_Operacao eOperacao, clsUpdater_Arquivo_Procedures objArquivo,
                               out bool bProducao, out char cClassificacao)
        {
            // These defaults are what callers receive on cancel, and also on the workstation-copy
            // path, which returns early without changing them.
            bProducao = false;
            cClassificacao = 'E';

            string strResumo = Montar_Resumo(eOperacao, objArquivo);
            // Passed both to the simple question and to the full form as an alert; it may be
            // empty.
            string strAviso_Compat = myContexto.Aviso_Compat_Baixa;

            // copia da estacao: confirma a operacao, nao guarda classificacao nenhuma
            if ( myContexto.Ambiente == eUpdater_Ambiente.Copia_Estacao )
                return frmUpdater_Confirmacao.Perguntar(this.FindForm(), "Confirmar a atualização",
                                                        "Confirma a atualização?", strResumo, strAviso_Compat);

            // producao certa pede SIM; as demais perguntam se ela e' producao
            frmUpdater_Confirmacao.eModo eModo;
            string strSubtitulo = null;
            string strDefault_Enter = null;
            // Confirmed production and a base declared as production require SIM. Other declared
            // bases, probable production and unknown environments ask for a classification
            // instead.
            switch ( myContexto.Ambiente )
            {
                case eUpdater_Ambiente.Producao:
                    eModo     = frmUpdater_Confirmacao.eModo.Confirmar_Producao;
                    break;
                // Must precede the plain Declarado case, or declared production bases would fall
                // into the classification mode.
                case eUpdater_Ambiente.Declarado when myContexto.Declarado_Producao:
                    eModo     = frmUpdater_Confirmacao.eModo.Confirmar_Producao;
                    strSubtitulo = myContexto.Declarado_Por + " declarou que esta é a base de PRODUÇÃO do cliente. Para atualizar, digite SIM.";
                    break;
                case eUpdater_Ambiente.Declarado:
                    eModo     = frmUpdater_Confirmacao.eModo.Classificar;
                    strSubtitulo = myContexto.Declarado_Por + " declarou que esta base NÃO é a de produção. Enter mantém e atualiza. Se agora ela é a de produção, digite SIM.";
                    // Only the declared non-production case gives Enter a default answer.
                    strDefault_Enter = "NÃO";
                    break;
                case eUpdater_Ambiente.Producao_Provavel:
                    eModo     = frmUpdater_Confirmacao.eModo.Classificar;
                    strSubtitulo = "Os indícios apontam que esta é a base de PRODUÇÃO do cliente. Ela é a de produção? Digite SIM ou NÃO.";
                    break;
                default:
                    eModo     = frmUpdater_Confirmacao.eModo.Classificar;      // Desconhecido
                    break;
            }

            using ( frmUpdater_Confirmacao objFrm = new frmUpdater_Confirmacao() )
            {
                objFrm.Carregar(eModo, strResumo, strSubtitulo, strDefault_Enter);
                objFrm.Definir_Alerta(strAviso_Compat);
                // Closing the form any way other than OK cancels the update.
                if ( objFrm.ShowDialog(this.FindForm()) != System.Windows.Forms.DialogResult.OK )  return false;
                // pergunta que exigia SIM: so' atualiza se respondeu SIM
                if ( eModo == frmUpdater_Confirmacao.eModo.Confirmar_Producao && !objFrm.Resposta_Sim )
                    return false;
                // In classification mode a NÃO answer still proceeds, with bProducao false.
                bProducao = objFrm.Resposta_Sim;
            }

            // The classification char is derived from the context and the answer, and is handed on
            // to myUpdater.Aplicar.
            cClassificacao = myContexto.Classificacao_Registro(bProducao);
            return true;
        }

        private string Montar_Resumo(eUpdater_Operacao eOperacao, clsUpdater_Arquivo_Procedures objArquivo)
        {
            System.Text.StringBuilder objSB = new System.Text.StringBuilder();

            // The header lines identify the base, contract and environment, so a wrong target is
            // visible before confirming.
            objSB.AppendLine("Base: " + myContexto.Banco + " em " + myContexto.Servidor_Informado);
            objSB.AppendLine("Contrato: " + myContexto.Contrato_Numero + " - " + myContexto.Razao_Social);
            objSB.AppendLine("Ambiente: " + myContexto.Ambiente_Descricao + " (" + myContexto.Ambiente_Motivo + ")");
            // A lower current compatibility than the maximum adds a line. For example, current 120
            // and maximum 140 gives "sobe de 120 para 140".
            if ( myContexto.Compat_Atual < myContexto.Compat_Maximo )
                objSB.AppendLine(string.Format("Compatibilidade: sobe de {0} para {1} antes de aplicar.",
                                              myContexto.Compat_Atual, myContexto.Compat_Maximo));
            if ( !string.IsNullOrEmpty(myContexto.Aviso_Compat_Baixa) )
                objSB.AppendLine(string.Format("Atenção: SQL Server abaixo do 2017 (compatibilidade máxima {0}). Partes " +
                                              "da atualização podem falhar.", myContexto.Compat_Maximo));
            objSB.AppendLine();

            switch ( eOperacao )
            {
                case eUpdater_Operacao.So_Menus:
                    objSB.AppendLine("Operação: só menus e diretivas (apagados e reimportados).");
                    break;
                case eUpdater_Operacao.So_Procedures:
                    objSB.AppendLine("Operação: só o arquivo de procedures, inteiro.");
                    break;
                default:
                    objSB.AppendLine("Operação: atualização completa.");
                    if ( myPlano != null )
                    {
                        // One line per target. For example, three lines in packages P1, P1 and P2,
                        // two of them Executa, give "2 pacotes, 2 itens a executar".
                        foreach ( IGrouping<string, clsUpdater_Plano_Linha> objAlvo in myPlano.Linhas.GroupBy(x => x.Alvo) )
                        {
                            int iPacotes = objAlvo.Select(x => x.Pacote).Distinct().Count();
                            int iExecuta = objAlvo.Count(x => x.Situacao_Tipo == eUpdater_Plano_Situacao.Executa);
                            objSB.AppendLine(string.Format("{0}: {1} pacotes, {2} itens a executar", objAlvo.Key, iPacotes, iExecuta));
                        }
                        if ( myPlano.Linhas.Count == 0 )
                            objSB.AppendLine("Banco e repositórios já estão atualizados.");
                        // Any line stopped on an unpublished package adds a warning.
                        if ( myPlano.Linhas.Any(x => x.Situacao_Tipo == eUpdater_Plano_Situacao.Parado_Nao_Publicado) )
                            objSB.AppendLine("Atenção: há pacote não publicado, e a fila vai parar nele.");
                    }
                    objSB.AppendLine("Menus e diretivas serão apagados e reimportados.");
                    objSB.AppendLine(objArquivo == null ? "Sem arquivo de procedures: as procedures não serão atualizadas."
                                    : "Depois, o arquivo de procedures é aplicado inteiro.");
                    break;
            }

            // Reached for the full update and Procedures-only; Aplicar always passes null for
            // Menus-only.
            if ( objArquivo != null )
            {
                objSB.AppendLine();
                objSB.AppendLine("Arquivo de procedures: " + objArquivo.Descricao);
                string strAviso_Arquivo = clsUpdater.Avisar_Arquivo_Antigo(myContexto, objArquivo);
                if ( !string.IsNullOrEmpty(strAviso_Arquivo) )  objSB.AppendLine(strAviso_Arquivo);
                objSB.AppendLine("Lote do arquivo com erro não para os outros: a lista sai no log no fim.");
            }
            // Procedures-only is left out because, as the line above states, a failing batch in
            // the file does not stop the others.
            if ( eOperacao != eUpdater_Operacao.So_Procedures )
                objSB.AppendLine("Erro num pacote interrompe a atualização. O que já foi aplicado antes dele continua aplicado.");

            // TrimEnd removes the trailing newline left by the last AppendLine.
            string strResumo = objSB.ToString().TrimEnd();
            return strResumo;
        }

        // ----- Ver script: gera o SQL de um item e mostra numa janela -----

        private void UscUpdater_Simulacao1_CALTARIX_Ver_Script(object sender, clsUpdater_Plano_Linha objLinha)
        {
            // The busy indicator covers only SQL generation and is released before the script
            // window opens.
            this.CALTARIX_Trabalho_Iniciar();
            string strSQL;
            try
            {
                strSQL = myUpdater.Pegar_SQL(objLinha);
            }
            finally
            {
                this.CALTARIX_Trabalho_Descansar();
            }

            using ( frmUpdater_Script objFrm = new frmUpdater_Script() )
            {
                objFrm.Carregar(objLinha, strSQL);
                objFrm.ShowDialog(this.FindForm());
            }
        }

        private void BarButtonItem_Editar_Conexoes_ItemClick(object sender, ItemClickEventArgs e)
        {
            using ( frmUpdater_Conexoes objFrm = new frmUpdater_Conexoes() )
            {
                // The base list is reloaded only when the connections form closes with OK.
                if ( objFrm.ShowDialog(this.FindForm()) == System.Windows.Forms.DialogResult.OK )
                    uscUpdater_Base1.Carregar_Bases();
            }
        }
    }
}
