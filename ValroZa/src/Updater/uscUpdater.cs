/*
 * Drives the update of one chosen database: the base panel picks a connection, Conectar reads its
 * context, Simular builds the plan of pending items shown in the Pendências tab, and Aplicar
 * confirms with the technician and then runs a full, menus-only or procedures-only operation. The
 * connection context, the plan and the chosen procedures file are held in fields shared by every
 * handler, and Gerenciar_Botoes derives which ribbon buttons are enabled from them. Connecting
 * always triggers a simulation, and applying always ends with a fresh connect, so the plan shown
 * after an update reflects what is still pending. Changing the selected base discards the context
 * and plan.
 */
using System;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using ValroZa.Sessao;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Util;

namespace ValroZa.Updater
{
    public partial class uscUpdater : XtraUserControl
    {
        /// <summary>
        /// One updater instance serves every operation; its log event, wired in the constructor, is
        /// the only thing that sets myHouve_Erro.
        /// </summary>
        private readonly clsUpdater myUpdater = new clsUpdater();
        /// <summary>
        /// Null until a connect completes and again after Limpar; each Conectar replaces it with a
        /// newly read context.
        /// </summary>
        private clsUpdater_Contexto myContexto;
        /// <summary>
        /// Null until a simulation completes. The full update button stays disabled unless this
        /// plan reports Montado.
        /// </summary>
        private clsUpdater_Plano myPlano;
        /// <summary>
        /// Reset at the start of each simulation and set by any error-type log entry, so after
        /// Montar_Plano it tells whether that simulation logged an error.
        /// </summary>
        private bool myHouve_Erro;
        /// <summary>
        /// Kept across Limpar and base changes; only Definir_Arquivo replaces it, so a chosen file
        /// survives switching to another base.
        /// </summary>
        private clsUpdater_Arquivo_Procedures myArquivo;

        public uscUpdater()
        {
            InitializeComponent();

            // Every updater log entry goes to the log panel; error entries also raise the flag
            // that Simular reads to choose the tab to show.
            myUpdater.CALTARIX_Log += (s, e) =>
            {
                if (e.Tipo == eUpdater_Log_Tipo.Erro) myHouve_Erro = true;
                uscUpdater_Log1.Registrar(e);
            };
            // A different base makes the current context and plan stale, so both are dropped and
            // the buttons that act on them are disabled.
            uscUpdater_Base1.CALTARIX_Base_Alterada += (s, e) => Limpar();
            uscUpdater_Simulacao1.CALTARIX_Ver_Script += UscUpdater_Simulacao1_CALTARIX_Ver_Script;

            barButtonItem_Conectar.ItemClick += BarButtonItem_Conectar_ItemClick;
            // A manual simulation clears the log first, while the automatic one after connecting
            // passes false and keeps the connection log.
            barButtonItem_Simular.ItemClick += (s, e) => Simular(true);
            barButtonItem_Atualizar.ItemClick += (s, e) => Aplicar(eUpdater_Operacao.Completa);
            barButtonItem_Menus.ItemClick += (s, e) => Aplicar(eUpdater_Operacao.So_Menus);
            barButtonItem_Procedures.ItemClick += (s, e) => Aplicar(eUpdater_Operacao.So_Procedures);
            // A null result from Escolher leaves the current file as it was.
            barButtonItem_Arquivo.ItemClick += (s, e) =>
            {
                clsUpdater_Arquivo_Procedures obj = clsUpdater_Arquivo_Procedures.Escolher(FindForm());
                if (obj != null) Definir_Arquivo(obj);
            };
            barButtonItem_Fila.ItemClick += (s, e) =>
            {
                // The busy indicator only covers building the queue form; the finally ends it even
                // if the constructor throws, and the dialog opens afterwards.
                this.CALTARIX_Trabalho_Iniciar();
                frmUpdater_Fila f;
                try
                {
                    f = new frmUpdater_Fila();
                }
                finally
                {
                    this.CALTARIX_Trabalho_Descansar();
                }
                using (f) f.ShowDialog(FindForm());
            };
            // Catálogo de versões publicadas. Só o pessoal liberado vê o botão,
            // na mesma regra do resto da pasta de logon (Logon.Acesso_Versoes_Liberado).
            barButtonItem_Versoes.Visibility = Logon.Acesso_Versoes_Liberado
                ? DevExpress.XtraBars.BarItemVisibility.Always
                : DevExpress.XtraBars.BarItemVisibility.Never;
            // The visibility check above only hides the button; this handler does no further
            // check.
            barButtonItem_Versoes.ItemClick += (s, e) =>
            {
                using (frmUpdater_Versoes f = new frmUpdater_Versoes()) f.ShowDialog(FindForm());
            };
            // Atualização emergencial: gera o script dos pacotes a partir de uma
            // data, para rodar no servidor onde o BrinoBex não roda. Só máquina
            // segura vê o botão.
            barButtonItem_Emergencial.Visibility = Logon.Maquina_Segura
                ? DevExpress.XtraBars.BarItemVisibility.Always
                : DevExpress.XtraBars.BarItemVisibility.Never;
            // As with the versions button, the Maquina_Segura check only controls visibility.
            barButtonItem_Emergencial.ItemClick += (s, e) =>
            {
                using (frmUpdater_Emergencial f = new frmUpdater_Emergencial()) f.ShowDialog(FindForm());
            };
            barButtonItem_Editar_Conexoes.ItemClick += BarButtonItem_Editar_Conexoes_ItemClick;

            // Runs after every handler is wired, so the base list is filled on a control that
            // already reacts to base changes.
            uscUpdater_Base1.Carregar_Bases();
        }

        /// <summary>
        /// Leaves myArquivo alone, so the chosen procedures file and its Só Procedures button carry
        /// over to the next connection.
        /// </summary>
        private void Limpar()
        {
            myContexto = null;
            myPlano = null;
            uscUpdater_Log1.Limpar();
            uscUpdater_Simulacao1.Limpar();
            Gerenciar_Botoes();
            xtraTabControl_Updater.SelectedTabPage = xtraTabPage_Log;
        }

        /// <summary>
        /// Conectar is not handled here; Conectar and Aplicar toggle it themselves. Example:
        /// connected but plan not yet built enables Simular and Menus, keeps Atualizar off, and
        /// enables Procedures only when a file is chosen.
        /// </summary>
        private void Gerenciar_Botoes()
        {
            bool conectado = myContexto != null && myContexto.Conectado;
            barButtonItem_Simular.Enabled = conectado;
            barButtonItem_Menus.Enabled = conectado;
            // A connected base with no Versao_Atual keeps the full update off even with a built
            // plan.
            barButtonItem_Atualizar.Enabled = conectado && myContexto.Versao_Atual != null && myPlano != null && myPlano.Montado;
            barButtonItem_Procedures.Enabled = conectado && myArquivo != null;
        }

        /// <summary>
        /// Passing null clears the file, resets the status item and disables Só Procedures.
        /// </summary>
        private void Definir_Arquivo(clsUpdater_Arquivo_Procedures objArquivo)
        {
            myArquivo = objArquivo;
            clsUpdater_Arquivo_Procedures.Exibir_Na_Barra(barStaticItem_Arquivo, objArquivo);
            Gerenciar_Botoes();
        }

        /// <summary>
        /// Limpar runs before connecting, so a failed connect leaves no context from the previous
        /// base behind.
        /// </summary>
        private void BarButtonItem_Conectar_ItemClick(object sender, ItemClickEventArgs e)
        {
            clsDatabase obj = uscUpdater_Base1.Base_Selecionada;
            if (obj == null)
            {
                Mensagem.Exibir_Aviso("Nenhuma base escolhida.\n\nSe a lista está vazia, cadastre a base em Editar Conexões.", this);
                return;
            }
            Limpar();
            Conectar(obj);
        }

        /// <summary>
        /// Also called by Aplicar after an operation to reread the base. The Conectar button is off
        /// for the duration so a second connect cannot start while this one runs.
        /// </summary>
        private void Conectar(clsDatabase objBase)
        {
            this.CALTARIX_Trabalho_Iniciar();
            barButtonItem_Conectar.Enabled = false;
            try
            {
                // The base panel is cleared before the call so a failure does not leave the
                // previous context on display.
                uscUpdater_Base1.Limpar();
                using (clsBloqueio_Sessao.Operacao())
                    myContexto = myUpdater.Conectar(objBase, true);

                uscUpdater_Base1.Exibir(myContexto);
            }
            finally
            {
                barButtonItem_Conectar.Enabled = true;
                this.CALTARIX_Trabalho_Descansar();
            }
            Gerenciar_Botoes();

            // A successful connect immediately simulates without clearing the log, so the
            // connection messages stay above the plan.
            if (myContexto.Conectado) Simular(false);
        }

        private void Simular(bool bLimpar_Log)
        {
            // Without a connected context there is nothing to simulate, and the call does nothing.
            if (myContexto == null || !myContexto.Conectado) return;

            this.CALTARIX_Trabalho_Iniciar();
            barButtonItem_Simular.Enabled = false;
            try
            {
                if (bLimpar_Log) uscUpdater_Log1.Limpar();
                uscUpdater_Simulacao1.Limpar();
                myHouve_Erro = false;
                // Nulled before building so that, if Montar_Plano throws, Gerenciar_Botoes in the
                // finally sees no plan and keeps Atualizar off.
                myPlano = null;

                using (clsBloqueio_Sessao.Operacao())
                    myPlano = myUpdater.Montar_Plano(myContexto);

                uscUpdater_Simulacao1.Exibir(myPlano.Linhas);
            }
            finally
            {
                // Re-enables Simular, which was disabled above, based on the connection state.
                Gerenciar_Botoes();
                this.CALTARIX_Trabalho_Descansar();
            }

            // Example: plan built, no error logged and 3 lines shows Pendências; an empty plan or
            // any logged error shows the Log tab instead.
            if (myPlano.Montado && !myHouve_Erro && myPlano.Linhas.Count > 0)
                xtraTabControl_Updater.SelectedTabPage = xtraTabPage_Pendencias;
            else
                xtraTabControl_Updater.SelectedTabPage = xtraTabPage_Log;
        }

        private void Aplicar(eUpdater_Operacao eOperacao)
        {
            // Same guard as Simular; without a connected context the click does nothing.
            if (myContexto == null || !myContexto.Conectado) return;
            // Só Procedures needs a file; with none the call returns without a message.
            if (eOperacao == eUpdater_Operacao.So_Procedures && myArquivo == null) return;

            // O arquivo só é usado nas operações que gravam procedures. A operação
            // de menus ignora o que estiver escolhido.
            clsUpdater_Arquivo_Procedures objArquivo = eOperacao == eUpdater_Operacao.So_Menus
                ? null
                : myArquivo;

            // An empty refusal means the file suits this base's environment; with no file there is
            // nothing to check.
            string sRecusa = objArquivo != null ? objArquivo.Motivo_Recusa(myContexto.Ambiente) : string.Empty;
            if (!string.IsNullOrEmpty(sRecusa))
            {
                // Arquivo existe mas não serve para esta base.
                // Na operação só de procedures, recusa definitiva.
                if (eOperacao == eUpdater_Operacao.So_Procedures)
                {
                    Mensagem.Exibir_Aviso(sRecusa, this);
                    return;
                }
                // Na operação completa, pergunta. Sim atualiza sem o arquivo.
                if (Mensagem.Exibir_Pergunta_Sim_Nao(sRecusa + "\n\nAtualizar esta base sem o arquivo de procedures?", this) != DialogResult.Yes)
                    return;
                // The technician chose to continue, so the full update runs as if no file had been
                // chosen.
                objArquivo = null;
            }

            // Confirmar also yields the production answer and the classification that Aplicar
            // passes on to the updater.
            if (!Confirmar(eOperacao, objArquivo, out bool bProducao, out char cClassificacao)) return;

            // Captured now because the Conectar call after applying replaces myContexto.
            clsDatabase objBase = myContexto.Base;
            eUpdater_Ambiente eAmbiente = myContexto.Ambiente;

            this.CALTARIX_Trabalho_Iniciar();
            // Every action button is turned off while the operation runs so no second operation or
            // reconnect can start on the same base.
            barButtonItem_Conectar.Enabled = false;
            barButtonItem_Simular.Enabled = false;
            barButtonItem_Atualizar.Enabled = false;
            barButtonItem_Menus.Enabled = false;
            barButtonItem_Procedures.Enabled = false;
            barButtonItem_Arquivo.Enabled = false;
            xtraTabControl_Updater.SelectedTabPage = xtraTabPage_Log;
            char cResultado;
            try
            {
                using (clsBloqueio_Sessao.Operacao())
                    cResultado = myUpdater.Aplicar(myContexto, myPlano ?? new clsUpdater_Plano(), eOperacao, objArquivo, bProducao, cClassificacao);
            }
            finally
            {
                // Only Conectar and Arquivo come back here; the other buttons are restored by
                // Gerenciar_Botoes when Conectar runs below.
                barButtonItem_Conectar.Enabled = true;
                barButtonItem_Arquivo.Enabled = true;
                this.CALTARIX_Trabalho_Descansar();
            }

            // Relê o contexto antes de falar em sucesso.
            Conectar(objBase);
            // Conectar's simulation may have switched to Pendências; the Log tab is forced back so
            // the result message sits beside the log that explains it.
            xtraTabControl_Updater.SelectedTabPage = xtraTabPage_Log;

            // 'O' and 'R' are the only values treated as completed; any other value shows the
            // error message.
            switch (cResultado)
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

            // Deletion of the file is offered only after a result other than 'E' and never for a
            // workstation copy; accepting it clears the chosen file.
            if (objArquivo != null && cResultado != 'E' && eAmbiente != eUpdater_Ambiente.Copia_Estacao)
                if (objArquivo.Oferecer_Exclusao(this)) Definir_Arquivo(null);
        }

        /// <summary>
        /// Confirma a operação e classifica a base quando ainda for preciso.
        /// Devolve false quando o técnico desiste.
        /// </summary>
        private bool Confirmar(eUpdater_Operacao eOperacao, clsUpdater_Arquivo_Procedures objArquivo, out bool bProducao, out char cClassificacao)
        {
            // A workstation copy returns with these defaults, so it is never recorded as
            // production.
            bProducao = false;
            cClassificacao = 'E';

            string sResumo = Montar_Resumo(eOperacao, objArquivo);
            string sAviso = myContexto.Aviso_Compat_Baixa;

            // A workstation copy gets a plain yes/no confirmation with no classification step.
            if (myContexto.Ambiente == eUpdater_Ambiente.Copia_Estacao)
                return frmUpdater_Confirmacao.Perguntar(FindForm(), "Confirmar a atualização", "Confirma a atualização?", sResumo, sAviso);

            frmUpdater_Confirmacao.eModo eModo;
            string sPergunta = null;
            string sTextoNao = null;

            // Producao asks for SIM with the form's own text; Declarado follows the earlier
            // declaration; Producao_Provavel asks for SIM or NÃO; any other environment gets
            // Classificar with no custom question.
            switch (myContexto.Ambiente)
            {
                case eUpdater_Ambiente.Producao:
                    eModo = frmUpdater_Confirmacao.eModo.Confirmar_Producao;
                    break;
                case eUpdater_Ambiente.Declarado:
                    if (myContexto.Declarado_Producao)
                    {
                        eModo = frmUpdater_Confirmacao.eModo.Confirmar_Producao;
                        sPergunta = myContexto.Declarado_Por +
                                    " declarou que esta é a base de PRODUÇÃO do cliente. Para atualizar, digite SIM.";
                    }
                    else
                    {
                        eModo = frmUpdater_Confirmacao.eModo.Classificar;
                        sPergunta = myContexto.Declarado_Por +
                                    " declarou que esta base NÃO é a de produção. Enter mantém e atualiza. Se agora ela é a de produção, digite SIM.";
                        // Only the declared non-production case supplies this text.
                        sTextoNao = "NÃO";
                    }
                    break;
                case eUpdater_Ambiente.Producao_Provavel:
                    eModo = frmUpdater_Confirmacao.eModo.Classificar;
                    sPergunta = "Os indícios apontam que esta é a base de PRODUÇÃO do cliente. Ela é a de produção? Digite SIM ou NÃO.";
                    break;
                default:
                    eModo = frmUpdater_Confirmacao.eModo.Classificar;
                    break;
            }

            using (frmUpdater_Confirmacao frm = new frmUpdater_Confirmacao())
            {
                frm.Carregar(eModo, sResumo, sPergunta, sTextoNao);
                frm.Definir_Alerta(sAviso);
                if (frm.ShowDialog(FindForm()) != DialogResult.OK) return false;
                // In Confirmar_Producao mode an OK without a SIM answer counts as giving up, so
                // nothing is applied.
                if (eModo == frmUpdater_Confirmacao.eModo.Confirmar_Producao && !frm.Resposta_Sim) return false;
                bProducao = frm.Resposta_Sim;
            }

            // The context turns the production answer into the classification character returned
            // to Aplicar.
            cClassificacao = myContexto.Classificacao_Registro(bProducao);
            return true;
        }

        private string Montar_Resumo(eUpdater_Operacao eOperacao, clsUpdater_Arquivo_Procedures objArquivo)
        {
            StringBuilder oTexto = new StringBuilder();
            // The summary is shown in the confirmation form before the technician commits.
            oTexto.AppendLine("Base: " + myContexto.Banco + " em " + myContexto.Servidor_Informado);
            oTexto.AppendLine("Contrato: " + myContexto.Contrato_Numero + " - " + myContexto.Razao_Social);
            oTexto.AppendLine("Ambiente: " + myContexto.Ambiente_Descricao + " (" + myContexto.Ambiente_Motivo + ")");
            // The line appears only when the current compatibility level is below the maximum the
            // server allows.
            if (myContexto.Compat_Atual < myContexto.Compat_Maximo)
            {
                oTexto.AppendLine(string.Format(
                    "Compatibilidade: sobe de {0} para {1} antes de aplicar.",
                    myContexto.Compat_Atual,
                    myContexto.Compat_Maximo
                ));
            }
            if (!string.IsNullOrEmpty(myContexto.Aviso_Compat_Baixa))
            {
                oTexto.AppendLine(string.Format(
                    "Atenção: SQL Server abaixo do 2017 (compatibilidade máxima {0}). Partes da atualização podem falhar.",
                    myContexto.Compat_Maximo
                ));
            }
            oTexto.AppendLine();

            switch (eOperacao)
            {
                case eUpdater_Operacao.So_Menus:
                    oTexto.AppendLine("Operação: só menus e diretivas (apagados e reimportados).");
                    break;
                case eUpdater_Operacao.So_Procedures:
                    oTexto.AppendLine("Operação: só o arquivo de procedures, inteiro.");
                    break;
                default:
                    oTexto.AppendLine("Operação: atualização completa.");
                    if (myPlano != null)
                    {
                        // One line per target. Example: rows (A, p1, Executa), (A, p1, other) and
                        // (A, p2, Executa) give "A: 2 pacotes, 2 itens a executar".
                        foreach (var objAlvo in myPlano.Linhas.GroupBy(x => x.Alvo))
                        {
                            int iPacotes = objAlvo.Select(x => x.Pacote).Distinct().Count();
                            int iExecutar = objAlvo.Count(x => x.Situacao_Tipo == eUpdater_Plano_Situacao.Executa);
                            oTexto.AppendLine(objAlvo.Key + ": " + iPacotes + " pacotes, " + iExecutar + " itens a executar");
                        }
                        if (myPlano.Linhas.Count == 0) oTexto.AppendLine("Banco e repositórios já estão atualizados.");
                        // Any row in the not-published state adds this warning, even alongside
                        // rows still to execute.
                        if (myPlano.Linhas.Any(x => x.Situacao_Tipo == eUpdater_Plano_Situacao.Parado_Nao_Publicado))
                            oTexto.AppendLine("Atenção: há pacote não publicado, e a fila vai parar nele.");
                    }
                    oTexto.AppendLine("Menus e diretivas serão apagados e reimportados.");
                    oTexto.AppendLine(objArquivo == null
                        ? "Sem arquivo de procedures: as procedures não serão atualizadas."
                        : "Depois, o arquivo de procedures é aplicado inteiro.");
                    break;
            }

            // Printed for both full and procedures-only operations; menus-only always passes null
            // here.
            if (objArquivo != null)
            {
                oTexto.AppendLine();
                oTexto.AppendLine("Arquivo de procedures: " + objArquivo.Descricao);
                string sAviso = clsUpdater.Avisar_Arquivo_Antigo(myContexto, objArquivo);
                if (!string.IsNullOrEmpty(sAviso)) oTexto.AppendLine(sAviso);
                oTexto.AppendLine("Lote do arquivo com erro não para os outros: a lista sai no log no fim.");
            }
            if (eOperacao != eUpdater_Operacao.So_Procedures)
                oTexto.AppendLine("Erro num pacote interrompe a atualização. O que já foi aplicado antes dele continua aplicado.");

            // TrimEnd drops the trailing line break left by the last AppendLine.
            return oTexto.ToString().TrimEnd();
        }

        /// <summary>
        /// The busy indicator covers only fetching the SQL; the script dialog opens after it ends.
        /// </summary>
        private void UscUpdater_Simulacao1_CALTARIX_Ver_Script(object sender, clsUpdater_Plano_Linha objLinha)
        {
            this.CALTARIX_Trabalho_Iniciar();
            string sSQL;
            try
            {
                sSQL = myUpdater.Pegar_SQL(objLinha);
            }
            finally
            {
                this.CALTARIX_Trabalho_Descansar();
            }
            using (frmUpdater_Script frm = new frmUpdater_Script())
            {
                frm.Carregar(objLinha, sSQL);
                frm.ShowDialog(FindForm());
            }
        }

        private void BarButtonItem_Editar_Conexoes_ItemClick(object sender, ItemClickEventArgs e)
        {
            // O formulário do updater edita o databases.xml desta pasta.
            using (frmUpdater_Conexoes frm = new frmUpdater_Conexoes())
            {
                // The base list is reloaded only when the form closes with OK.
                if (frm.ShowDialog(FindForm()) == DialogResult.OK)
                    uscUpdater_Base1.Carregar_Bases();
            }
        }
    }
}
