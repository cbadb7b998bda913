/*
 * A ribbon control that runs a release: either an environment check alone or a full
 * compile-and-check, which can then generate packages and optionally send them, while a log panel
 * shows the engine's messages. Each button routes to one handler. Executar and Gerar_Pacotes both
 * run engine work on a background Task inside a session lock, then show their closing message on
 * the UI thread. The myExecutando flag is the state they share, and Ajustar_Botoes recomputes
 * every button's state from it after each change. Package generation runs only after a successful
 * compile, when the user chose it and confirmed any check warnings.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using ValroZa.Sessao;
using ValroZa.Updater;

namespace ValroZa.Release
{
    public class uscRelease : XtraUserControl
    {
        /// <summary>
        /// This is the busy flag. It is set on the UI thread before background work starts and
        /// cleared in a finally block, so the buttons come back even after an exception. Executar
        /// returns at once while it is set, so a second click cannot start a second run.
        /// </summary>
        private bool myExecutando;
        private System.ComponentModel.IContainer components;
        private RibbonControl ribbonControl_Release;
        private BarButtonItem barButtonItem_Conferir_Ambiente;
        private BarButtonItem barButtonItem_Compilar;
        private BarButtonItem barButtonItem_Cancelar;
        private BarButtonItem barButtonItem_Parametros;
        private BarButtonItem barButtonItem_Abrir_Log;
        private RibbonPage ribbonPage_Release;
        private RibbonPageGroup ribbonPageGroup_Release;
        private RibbonPageGroup ribbonPageGroup_Maquina;
        private uscUpdater_Log uscUpdater_Log1;
        /// <summary>
        /// One engine instance serves the whole life of the control. After a run ends, its
        /// Pasta_Log, Avisos_Conferencia and Pacotes_Gerados are read here to build the messages.
        /// </summary>
        private readonly clsRelease_Motor myMotor = new clsRelease_Motor();

        public uscRelease()
        {
            InitializeComponent();

            // The engine raises this event from the Task.Run worker, so the log is updated through
            // BeginInvoke on the UI thread. Events that arrive after the control is disposed are
            // dropped.
            myMotor.CALTARIX_Log += (s, e) =>
            {
                if (IsDisposed) return;
                BeginInvoke((Action)(() => uscUpdater_Log1.Registrar(e)));
            };

            // The async lambdas hand control back at each await. Executar catches the engine's
            // exceptions itself, so nothing escapes into the event handler.
            barButtonItem_Conferir_Ambiente.ItemClick += async (s, e) => await Executar(false);
            barButtonItem_Compilar.ItemClick += async (s, e) => await Executar(true);
            barButtonItem_Cancelar.ItemClick += (s, e) => Cancelar();
            barButtonItem_Parametros.ItemClick += (s, e) => Abrir_Parametros();
            barButtonItem_Abrir_Log.ItemClick += (s, e) => Abrir_Log();

            Ajustar_Botoes();
        }

        /// <summary>
        /// While a run is active, only Cancelar is enabled. Abrir_Log ignores the flag and depends
        /// only on whether the engine has a log folder.
        /// </summary>
        private void Ajustar_Botoes()
        {
            barButtonItem_Conferir_Ambiente.Enabled = !myExecutando;
            barButtonItem_Compilar.Enabled = !myExecutando;
            barButtonItem_Parametros.Enabled = !myExecutando;
            barButtonItem_Cancelar.Enabled = myExecutando;
            barButtonItem_Abrir_Log.Enabled = (myMotor.Pasta_Log != string.Empty);
        }

        // bCompilar: True para o release inteiro (Compilar e Conferir), False para so conferir o que
        // esta no disco sem tocar em nada (Conferir Ambiente).
        private async Task Executar(bool bCompilar)
        {
            if (myExecutando) return;

            // Pergunta antes de gastar: compilar as duas solutions demora e troca os _Libs no disco.
            bool bGerar = false;
            bool bEnviar = false;
            if (bCompilar)
            {
                using (frmRelease_Opcoes frm = new frmRelease_Opcoes())
                {
                    // Closing the options dialog without OK returns before any state is touched,
                    // so there is nothing to undo.
                    if (frm.ShowDialog(FindForm()) != DialogResult.OK) return;
                    bGerar = frm.Gerar_Pacotes;
                    bEnviar = frm.Enviar_Pacotes;
                }
            }

            // The flag is set before the first await, so the buttons are already disabled while
            // the work runs. Clearing the log first means it shows only this run.
            myExecutando = true;
            Ajustar_Botoes();
            uscUpdater_Log1.Limpar();

            bool bOk;
            try
            {
                // The session lock is released when the engine returns or throws, before the
                // finally block resets the flag.
                using (clsBloqueio_Sessao.Operacao())
                {
                    // MSBuild, compactacao e FTP rodam fora do Form.
                    bOk = await Task.Run(() => bCompilar ? myMotor.Compilar_e_Conferir() : myMotor.Conferir_Ambiente());
                }
            }
            catch (Exception e)
            {
                bOk = false;
                // Compilando ou gerando pacote, o trabalho esta destacado num CALTARIX_Trabalho_Iniciar do
                // motor. Este erro esta pulando o que chamaria o Finalizar, e sem isto o aviso de erro
                // abaixo abre atras do trabalho ainda destacado.
                this.CALTARIX_Trabalho_Descansar();
                Util.Mensagem.Exibir_Erro("O release parou por erro inesperado. " + e.Message, this);
            }
            finally
            {
                myExecutando = false;
                Ajustar_Botoes();
            }

            // Messages are shown only after the finally block, so the buttons are already enabled
            // again. Conferir Ambiente shows no closing message and leaves its result in the log.
            // For example, if the compile succeeded and packages were chosen but the check left 2
            // warnings and the user does not type SIM, nothing more happens.
            if (bCompilar)
            {
                this.CALTARIX_Trabalho_Descansar();
                if (!bOk)
                {
                    Util.Mensagem.Exibir_Aviso("O release não terminou. Veja os erros no log, corrija e rode de novo.", this);
                }
                else if (!bGerar)
                {
                    Util.Mensagem.Exibir_Informacao("As duas solutions foram compiladas em Release e conferidas sem erro. Os pacotes não foram gerados, como escolhido no início.", this);
                }
                else if (Confirmar_Pacotes())
                {
                    await Gerar_Pacotes(bEnviar);
                }
            }
        }

        // Aqui o que entra no ar foi compilado de novo e passou na conferência. Se ficou algum aviso,
        // pergunta antes de transformar tudo nos pacotes.
        private bool Confirmar_Pacotes()
        {
            string sDestino = clsRelease_Parametros.Pasta_Pacotes;
            // With no warnings, packages are generated without asking.
            if (myMotor.Avisos_Conferencia.Count == 0) return true;

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Os pacotes vão para " + sDestino + ".");
            sb.AppendLine();
            sb.AppendLine(string.Format("Avisos da conferência ({0}):", myMotor.Avisos_Conferencia.Count));
            foreach (string t in myMotor.Avisos_Conferencia) sb.AppendLine("- " + t);

            using (frmUpdater_Confirmacao frm = new frmUpdater_Confirmacao())
            {
                frm.Carregar(string.Format("As duas solutions foram compiladas e conferidas sem erro, mas com {0} aviso(s). Para gerar os pacotes mesmo assim, digite SIM.", myMotor.Avisos_Conferencia.Count), sb.ToString().TrimEnd());
                // The dialog must close with OK and the answer must be SIM; either one alone
                // returns false.
                return frm.ShowDialog(base.FindForm()) == DialogResult.OK && frm.Resposta_Sim;
            }
        }

        private async Task Gerar_Pacotes(bool bEnviar)
        {
            // Executar has already cleared the flag before calling this method, so it sets the
            // flag again here for its own background work.
            myExecutando = true;
            Ajustar_Botoes();

            // null quando o envio nem foi tentado.
            bool? bEnviados = null;
            bool bOk;
            try
            {
                using (clsBloqueio_Sessao.Operacao())
                {
                    bOk = await Task.Run(() => myMotor.Gerar_Pacotes());
                    if (bOk)
                    {
                        // Sending starts only after generation succeeded, and it runs in a second
                        // Task inside the same session lock.
                        if (bEnviar) bEnviados = await Task.Run(() => myMotor.Enviar_Pacotes());
                    }
                }
            }
            catch (Exception e)
            {
                bOk = false;
                this.CALTARIX_Trabalho_Descansar();
                Util.Mensagem.Exibir_Erro("A geração dos pacotes parou por erro inesperado. " + e.Message, this);
            }
            finally
            {
                myExecutando = false;
                Ajustar_Botoes();
            }

            this.CALTARIX_Trabalho_Descansar();
            if (!bOk)
            {
                Util.Mensagem.Exibir_Aviso("Os pacotes não foram gerados. Veja o motivo no log.", this);
            }
            else if (bEnviados == null)
            {
                Util.Mensagem.Exibir_Informacao("Pacotes " + myMotor.Pacotes_Gerados + " gerados em " + clsRelease_Parametros.Pasta_Pacotes + ".", this);
            }
            else if (bEnviados.Value)
            {
                Util.Mensagem.Exibir_Informacao("Pacotes " + myMotor.Pacotes_Gerados + " gerados em " + clsRelease_Parametros.Pasta_Pacotes + " e enviados ao FTP de release.", this);
            }
            else
            {
                Util.Mensagem.Exibir_Aviso("Pacotes " + myMotor.Pacotes_Gerados + " gerados em " + clsRelease_Parametros.Pasta_Pacotes + ", mas o envio ao FTP de release não terminou. O log diz quais não subiram, e eles podem ser enviados pelo Storage.", this);
            }
        }

        private void Cancelar()
        {
            // A click when no run is active is ignored.
            if (!myExecutando) return;
            this.CALTARIX_Trabalho_Descansar();
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Cancelar o release agora?\n\nO MSBuild é encerrado no meio. Os _Libs ficam como estiverem até ali, e o próximo release recompila tudo. No envio ao FTP, o arquivo que estiver subindo é apagado do host, e os que já subiram ficam lá.", this) != DialogResult.Yes) return;

            // Disabling the button stops repeated cancels. Ajustar_Botoes re-enables it from the
            // finally block of the running method.
            barButtonItem_Cancelar.Enabled = false;
            // This only signals the engine. The run then ends through the normal path of Executar
            // or Gerar_Pacotes, which resets the flag and shows the closing message.
            myMotor.Cancelar();
        }

        private void Abrir_Parametros()
        {
            using (frmRelease_Parametros frm = new frmRelease_Parametros()) frm.ShowDialog(this);
        }

        private void Abrir_Log()
        {
            // If the folder does not exist yet, nothing opens.
            if (!Directory.Exists(myMotor.Pasta_Log)) return;
            // The quotes keep a path that contains spaces as a single argument to Explorer.
            Process.Start("explorer.exe", "\"" + myMotor.Pasta_Log + "\"");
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
        /// This is designer layout. Button Ids 1 to 5 plus the expand item 0 match MaxItemId 6. The
        /// log control is added before the ribbon so that its Fill docking takes the space left
        /// below the ribbon.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscRelease));
            ribbonControl_Release = new RibbonControl();
            barButtonItem_Conferir_Ambiente = new BarButtonItem();
            barButtonItem_Compilar = new BarButtonItem();
            barButtonItem_Cancelar = new BarButtonItem();
            barButtonItem_Parametros = new BarButtonItem();
            barButtonItem_Abrir_Log = new BarButtonItem();
            ribbonPage_Release = new RibbonPage();
            ribbonPageGroup_Release = new RibbonPageGroup();
            ribbonPageGroup_Maquina = new RibbonPageGroup();
            uscUpdater_Log1 = new uscUpdater_Log();
            ((System.ComponentModel.ISupportInitialize)ribbonControl_Release).BeginInit();
            SuspendLayout();
            // 
            // ribbonControl_Release
            // 
            ribbonControl_Release.AllowMinimizeRibbon = false;
            ribbonControl_Release.DrawGroupCaptions = DefaultBoolean.False;
            ribbonControl_Release.DrawGroupsBorderMode = DefaultBoolean.True;
            ribbonControl_Release.ExpandCollapseItem.Id = 0;
            ribbonControl_Release.Items.AddRange(new BarItem[] {
                ribbonControl_Release.ExpandCollapseItem,
                barButtonItem_Conferir_Ambiente,
                barButtonItem_Compilar,
                barButtonItem_Cancelar,
                barButtonItem_Parametros,
                barButtonItem_Abrir_Log});
            ribbonControl_Release.Location = new System.Drawing.Point(0, 0);
            ribbonControl_Release.MaxItemId = 6;
            ribbonControl_Release.Name = "ribbonControl_Release";
            ribbonControl_Release.Pages.AddRange(new RibbonPage[] { ribbonPage_Release });
            ribbonControl_Release.RibbonStyle = RibbonControlStyle.Office2019;
            ribbonControl_Release.ShowApplicationButton = DefaultBoolean.False;
            ribbonControl_Release.ShowDisplayOptionsMenuButton = DefaultBoolean.False;
            ribbonControl_Release.ShowExpandCollapseButton = DefaultBoolean.False;
            ribbonControl_Release.ShowMoreCommandsButton = DefaultBoolean.False;
            ribbonControl_Release.ShowPageHeadersInFormCaption = DefaultBoolean.False;
            ribbonControl_Release.ShowPageHeadersMode = ShowPageHeadersMode.Show;
            ribbonControl_Release.ShowQatLocationSelector = false;
            ribbonControl_Release.ShowToolbarCustomizeItem = false;
            ribbonControl_Release.Size = new System.Drawing.Size(1100, 57);
            ribbonControl_Release.Toolbar.ShowCustomizeItem = false;
            ribbonControl_Release.ToolbarLocation = RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Conferir_Ambiente
            // 
            barButtonItem_Conferir_Ambiente.Caption = "Conferir Ambiente";
            barButtonItem_Conferir_Ambiente.Hint = "Confere MSBuild, parâmetros da máquina, ordem de compilação das duas solutions e o checkout dos _Libs. Não altera nada";
            barButtonItem_Conferir_Ambiente.Id = 1;
            barButtonItem_Conferir_Ambiente.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Conferir_Ambiente.ImageOptions.SvgImage");
            barButtonItem_Conferir_Ambiente.Name = "barButtonItem_Conferir_Ambiente";
            // 
            // barButtonItem_Compilar
            // 
            barButtonItem_Compilar.Caption = "Compilar e Conferir";
            barButtonItem_Compilar.Hint = "Rebuild em Release das duas solutions, projeto a projeto na ordem de dependência, atualizando os _Libs entre as ondas. No fim confere perfil, traduções e cadeia de assemblies. Não gera pacote";
            barButtonItem_Compilar.Id = 2;
            barButtonItem_Compilar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Compilar.ImageOptions.SvgImage");
            barButtonItem_Compilar.Name = "barButtonItem_Compilar";
            // 
            // barButtonItem_Cancelar
            // 
            barButtonItem_Cancelar.Caption = "Cancelar";
            barButtonItem_Cancelar.Hint = "Encerra a compilação em andamento. Os _Libs ficam como estiverem até ali";
            barButtonItem_Cancelar.Id = 3;
            barButtonItem_Cancelar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Cancelar.ImageOptions.SvgImage");
            barButtonItem_Cancelar.Name = "barButtonItem_Cancelar";
            // 
            // barButtonItem_Parametros
            // 
            barButtonItem_Parametros.Caption = "Parâmetros da Máquina";
            barButtonItem_Parametros.Hint = "Versão Dev, pasta Dev, pasta de tradução pt-BR e pasta dos pacotes, guardadas nesta máquina";
            barButtonItem_Parametros.Id = 4;
            barButtonItem_Parametros.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Parametros.ImageOptions.SvgImage");
            barButtonItem_Parametros.Name = "barButtonItem_Parametros";
            // 
            // barButtonItem_Abrir_Log
            // 
            barButtonItem_Abrir_Log.Caption = "Abrir Pasta do Log";
            barButtonItem_Abrir_Log.Hint = "Abre a pasta com o log de cada chamada do MSBuild e o relato da última execução";
            barButtonItem_Abrir_Log.Id = 5;
            barButtonItem_Abrir_Log.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Abrir_Log.ImageOptions.SvgImage");
            barButtonItem_Abrir_Log.Name = "barButtonItem_Abrir_Log";
            // 
            // ribbonPage_Release
            // 
            ribbonPage_Release.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup_Release, ribbonPageGroup_Maquina });
            ribbonPage_Release.Name = "ribbonPage_Release";
            ribbonPage_Release.Text = "Principal";
            // 
            // ribbonPageGroup_Release
            // 
            ribbonPageGroup_Release.ItemLinks.Add(barButtonItem_Conferir_Ambiente);
            ribbonPageGroup_Release.ItemLinks.Add(barButtonItem_Compilar);
            ribbonPageGroup_Release.ItemLinks.Add(barButtonItem_Cancelar);
            ribbonPageGroup_Release.Name = "ribbonPageGroup_Release";
            ribbonPageGroup_Release.Text = "Release";
            // 
            // ribbonPageGroup_Maquina
            // 
            ribbonPageGroup_Maquina.ItemLinks.Add(barButtonItem_Parametros);
            ribbonPageGroup_Maquina.ItemLinks.Add(barButtonItem_Abrir_Log);
            ribbonPageGroup_Maquina.Name = "ribbonPageGroup_Maquina";
            ribbonPageGroup_Maquina.Text = "Máquina";
            // 
            // uscUpdater_Log1
            // 
            uscUpdater_Log1.Dock = DockStyle.Fill;
            uscUpdater_Log1.Location = new System.Drawing.Point(0, 57);
            uscUpdater_Log1.Name = "uscUpdater_Log1";
            uscUpdater_Log1.Size = new System.Drawing.Size(1100, 643);
            uscUpdater_Log1.TabIndex = 1;
            // 
            // uscRelease
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(uscUpdater_Log1);
            Controls.Add(ribbonControl_Release);
            Name = "uscRelease";
            Size = new System.Drawing.Size(1100, 700);
            ((System.ComponentModel.ISupportInitialize)ribbonControl_Release).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
