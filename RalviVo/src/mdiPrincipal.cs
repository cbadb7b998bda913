/*
 * Main ribbon form of an updater tool. It connects to a chosen local SQL Server database, looks up
 * that database's license contract on a central admin server, and brings the local database and
 * its repository pool up to the latest published remote transactions. Connecting fills the shared
 * state in the my* fields through Carregar_Contrato and Carregar_ID_Banco_Dados. The update
 * buttons stay disabled until then, and Limpar_Selecao wipes that state whenever another company
 * is picked. An update walks remote transaction headers in ascending ID order, applies each
 * header's items inside one local SQL transaction, and records the applied ID in a local updates
 * table, which the next version comparison reads. Progress goes to the activity log through
 * Util.Atividade, and a Download tab lists packages for the contract that can be fetched over
 * HTTP.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using System.Drawing.Printing;
using DevExpress.XtraBars;
using System.IO;
using DevExpress.XtraPrinting;
using DevExpress.XtraBars.Ribbon;
using System;
using CALTARIX.Resources;
using CALTARIX;
using System.Data.SqlClient;
using System.Text;
using System.Data;
using System.Windows.Forms.VisualStyles;
using CALTARIX.Extensions;
using CALTARIX.Winforms;
using BriveVan.Global;
using DevExpress.XtraTab;
using BriveVan.Objetos;
using BriveVan.Objetos.CALTARIXAdmin;
using BriveVan.Componentes.Extensoes;

namespace RalviVo
{
    public partial class mdiPrincipal : RibbonForm
    {
        #region Propriedades
        /// <summary>
        /// Warning shown by both download buttons when no data row is focused in gridView_Download.
        /// </summary>
        private string cntDownload_Nao_Selecionado = "Selecione um pacote para download primeiro.";
        private string myLicenca = string.Empty;
        /// <summary>
        /// Licence validity in yyyy-MM-dd form, filled by Carregar_Contrato. It is left empty when
        /// the admin server reports no validity, and then Atualizar_Licenca is not called.
        /// </summary>
        private string myLicenca_Data = string.Empty;
        private string myContrato = string.Empty;
        /// <summary>
        /// ID of the contract loaded by Carregar_Contrato. It is compared with the per-item
        /// contract columns in Aplicar_Transacao and Aplicar_Transacao_Repositorio, and passed to
        /// the menu and directive imports.
        /// </summary>
        private string myContrato_ID = string.Empty;
        /// <summary>
        /// Highest successful update ID in the local CALTARIX_Updates table.
        /// Registrar_Transacao_Aplicada advances it after each applied transaction, and it is the
        /// exclusive lower bound of the next remote header query.
        /// </summary>
        private int myID_Banco_Atual = 0;
        /// <summary>
        /// Highest header ID in the remote CALTARIX_Admin_Updater table. The main database update
        /// runs only when this exceeds myID_Banco_Atual.
        /// </summary>
        private int myID_Banco_Remoto = 0;
        /// <summary>
        /// Highest ID in the remote repository updater table. Every repository in the pool is
        /// compared against this single value, whatever its own level.
        /// </summary>
        private int myID_Banco_Repositorio_Remoto = 0;

        /// <summary>
        /// Licence ID of the connected database. The setter stores the upper-cased value and
        /// mirrors it into textEdit_Licenca, so assigning null throws at ToUpper; Limpar_Selecao
        /// assigns string.Empty instead.
        /// </summary>
        public string Licenca
        {
            get
            {
                return myLicenca;
            }
            set
            {
                myLicenca = value.ToUpper();
                textEdit_Licenca.Text = myLicenca;
            }
        }

        /// <summary>
        /// Contract number, stored upper-cased and mirrored into textEdit_Contrato the same way as
        /// Licenca.
        /// </summary>
        public string Contrato
        {
            get
            {
                return myContrato;
            }
            set
            {
                myContrato = value.ToUpper();
                textEdit_Contrato.Text = myContrato;
            }
        }
        #endregion

        #region Construtores
        public mdiPrincipal()
        {
            // The controls must exist before Inicializar_Componentes sets their images, enabled
            // states and the log grid.
            InitializeComponent();

            // This runs before the handlers below are attached. So the SelectedIndex = 0 done
            // inside Carregar_Banco_Dados does not reach Limpar_Selecao at startup, and the
            // initial button states come from Inicializar_Componentes.
            Inicializar_Componentes();

            //Define os eventos
            barButtonItem_Fechar.ItemClick += (s, e) =>
            {
                // Ends the whole application, not just this form.
                Application.Exit();
            };

            barButtonItem_Conectar.ItemClick += BarButtonItem_Conectar_ItemClick;

            barButtonItem_Atualizar_Banco_Dados.ItemClick += BarButtonItem_Atualizar_Banco_Dados_ItemClick;

            // Runs only the menu and directive steps that also close
            // BarButtonItem_Atualizar_Banco_Dados_ItemClick, leaving the database version alone.
            // It depends on myContrato_ID, which is filled only by the successful connect that
            // enables this button.
            barButtonItem_Atualizar_Menus.ItemClick += (s, e) =>
            {
                //Exibe a atividade acontecendo na tela
                Util.Trabalho.Iniciar();

                //Efetua as etapas de atualização
                Util.Updater.Importar_Menus_ATMOS(myContrato_ID);

                Util.Updater.Importar_Diretivas_ATMOS(myContrato_ID);

                //Oculta a atividade de tela
                Util.Trabalho.Descansar();
            };

            // Imports the BI queries alone, between the same Util.Trabalho.Iniciar and Descansar
            // pair. Unlike the menu import, it passes no contract ID.
            barButtonItem_Atualizar_Consultas.ItemClick += (s, e) =>
            {
                Util.Trabalho.Iniciar();

                Util.Updater.Importar_Consultas_BI();

                Util.Trabalho.Descansar();
            };

            // Any change of company discards the loaded contract, the IDs and the enabled update
            // buttons, so a later update cannot run against the previous company's state.
            comboBoxEdit_Empresa.SelectedIndexChanged += (s, e) =>
            {
                Limpar_Selecao();
            };

            simpleButton_Editar_Conexoes.Click += (s, e) =>
            {
                var frm = new frmEditar_Conexoes();

                // The connection list is reloaded only when the dialog returns OK.
                // Carregar_Banco_Dados then selects the first entry, and if that changes the
                // selection, the handler above clears the loaded state.
                if (frm.ShowDialog() == DialogResult.OK)
                    Carregar_Banco_Dados();
            };

            simpleButton_Download_Setup.Click += SimpleButton_Download_Setup_Click;

            simpleButton_Download_Pasta.Click += SimpleButton_Download_Pasta_Click;

            gridView_Download.FocusedRowChanged += (s, e) =>
            {
                // Negative handles are not data rows: for example the auto-filter row enabled in
                // the designer, or no row at all on an empty grid. In that case the description
                // label under the grid is cleared.
                if (e.FocusedRowHandle < 0)
                    labelControl_Descricao.Text = string.Empty;
                else
                    labelControl_Descricao.Text = gridView_Download.GetFocusedRowCellValue("cpddw_descricao").ToString();
            };
        }
        #endregion

        #region Eventos

        /// <summary>
        /// Downloads the focused package into a folder the user picks. Cancelling the folder dialog
        /// does nothing, and a negative focused handle only shows the warning.
        /// </summary>
        private void SimpleButton_Download_Pasta_Click(object sender, EventArgs e)
        {
            if (gridView_Download.FocusedRowHandle < 0)
            {
                Util.Mensagem.Exibir_Aviso(cntDownload_Nao_Selecionado);                
            }
            else
            {
                if (xtraFolderBrowserDialog_Caminho.ShowDialog() == DialogResult.OK)
                {
                    // cpddw_url is the download grid's column that is bound but not visible,
                    // holding the package address.
                    Download_Arquivo(gridView_Download.GetFocusedRowCellValue("cpddw_url").ToString(), xtraFolderBrowserDialog_Caminho.SelectedPath);
                }
            }
        }

        /// <summary>
        /// Downloads the focused package into a SETUP folder beside the executable's own folder,
        /// without asking for a path.
        /// </summary>
        private void SimpleButton_Download_Setup_Click(object sender, EventArgs e)
        {
            if (gridView_Download.FocusedRowHandle < 0)
            {
                Util.Mensagem.Exibir_Aviso(cntDownload_Nao_Selecionado);
            }
            else
            {
                // Two GetParent steps climb from the executable file to its folder and then to
                // that folder's parent. For an executable at C:\App\Bin\RalviVo.exe the target
                // becomes C:\App\SETUP\.
                var root = $@"{Directory.GetParent(Application.ExecutablePath)}";
                root = $@"{Directory.GetParent(root)}\SETUP\";

                Download_Arquivo(gridView_Download.GetFocusedRowCellValue("cpddw_url").ToString(), root);
            }
        }

        /// <summary>
        /// Downloads sURL into the folder sCaminho under the URL's last path segment, then reports
        /// the outcome in a message box. The folder must already exist; this method creates nothing
        /// and only warns when it is missing.
        /// </summary>
        private void Download_Arquivo(string sURL, string sCaminho)
        {
            if (!Directory.Exists(sCaminho))
            {
                Util.Mensagem.Exibir_Aviso($"O caminho abaixo não foi encontrado:\n\n{sCaminho}");
            }
            else
            {
                // The file name is the text after the last '/'. For a URL ending in
                // pacotes/setup_v2.zip, Split's last element is setup_v2.zip, which is joined to
                // the folder with a backslash. A URL ending in '/' yields an empty name.
                var sArquivo = sCaminho + "\\" + sURL.Split('/')[sURL.Split('/').Length - 1];

                // Shows the progress display and disables both download buttons before the
                // transfer starts.
                Ajustar_Indicadores_Download(true, sArquivo, 0);

                // Chilkat's DownloadAsync returns a task object that does nothing until Run is
                // called on it.
                var http = new Chilkat.Http();

                var task1 = http.DownloadAsync(sURL, sArquivo);
                task1.Run();

                // Polls Finished on the calling thread, so the method returns only after the
                // transfer has ended and TaskSuccess can be read.
                while (!task1.Finished)
                {
                }

                // On both outcomes the indicators are reset first, so the buttons are enabled
                // again before the message box appears. On failure, the message text comes from
                // Chilkat's LastErrorText.
                if (!task1.TaskSuccess)
                {
                    Ajustar_Indicadores_Download(false, string.Empty, 0);

                    Util.Mensagem.Exibir_Erro($"Não foi possível efetuar o download:\n\n{http.LastErrorText}");
                }
                else
                {
                    Ajustar_Indicadores_Download(false, string.Empty, 0);

                    Util.Mensagem.Exibir_Informacao($"Arquivo {sArquivo} baixado com sucesso.");
                }

                task1.Dispose();
            }
        }

        /// <summary>
        /// Drives the shared Util.Trabalho progress display for downloads. With bExecutando true,
        /// it starts a run scaled to 100 when none is active, or otherwise updates the active run
        /// with iPercentual. With false, it ends the display. Both download buttons are disabled
        /// exactly while bExecutando is true.
        /// </summary>
        private void Ajustar_Indicadores_Download(bool bExecutando, string sArquivo, int iPercentual)
        {
            if (bExecutando)
            {
                if (!Util.Trabalho.Trabalhando)
                    Util.Trabalho.Progresso.Iniciar("Efetuando Download", "Efetuando download do arquivo [" + sArquivo + "], aguarde...", 100);
                else
                    Util.Trabalho.Progresso.Atualizar("Efetuando download do arquivo " + sArquivo + ", aguarde... " + iPercentual.ToString() +"%", iPercentual);
            }
            else
            {
                Util.Trabalho.Descansar();
            }

            simpleButton_Download_Pasta.Enabled = !bExecutando;
            simpleButton_Download_Setup.Enabled = !bExecutando;
        }

        /// <summary>
        /// Full update: the main database first, then every repository in the pool, then menus and
        /// directives for the contract. The later steps run only when the database step succeeds or
        /// has nothing to apply. With myID_Banco_Atual 40 and myID_Banco_Remoto 40, the database
        /// step is skipped and logged in green, and the rest still runs.
        /// </summary>
        private void BarButtonItem_Atualizar_Banco_Dados_ItemClick(object sender, ItemClickEventArgs e)
        {
            bool bExito = false;

            //Atualiza Banco de Dados
            if (myID_Banco_Remoto > myID_Banco_Atual)
            {
                Util.Trabalho.Iniciar();

                // Atualizar_Banco_Dados returns false only when its connections cannot be opened
                // or an exception is caught. A transaction that fails or is unpublished stops its
                // loop but still counts as success here.
                bExito = Atualizar_Banco_Dados();

                Util.Trabalho.Descansar();
            }
            else
            {
                Util.Atividade.Registrar_Atividade("Não existem atualizações de banco de dados disponíveis", clsAtividade.eIcone.Verde);

                bExito = true;
            }

            //Atualiza Repositorios
            if (bExito)
                Atualizar_Repositorios();

            //Atualiza Menus
            if (bExito)
            {
                //Exibe a atividade acontecendo na tela
                Util.Trabalho.Iniciar();

                //Efetua as etapas de atualização
                Util.Updater.Importar_Menus_ATMOS(myContrato_ID);

                Util.Updater.Importar_Diretivas_ATMOS(myContrato_ID);

                //Oculta a atividade de tela
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Applies every pending remote transaction to the local database in ascending ID order,
        /// stopping at the first one that fails or is not published. Connections come from
        /// Util.Updater.Abrir_Conexoes; if they cannot be opened, the method returns false without
        /// logging anything here. Both connections are closed in finally on every path.
        /// </summary>
        private bool Atualizar_Banco_Dados()
        {
            ConexaoSqlClient objConexao_Remota;
            ConexaoSqlClient objConexao_Local;
            bool bSucesso = false;

            if (Util.Updater.Abrir_Conexoes(out objConexao_Remota, out objConexao_Local))
            {
                try
                {
                    Util.Atividade.Registrar_Atividade("Baixando lista de transações no servidor remoto ID " + myID_Banco_Atual.ToString() + " até ID " + myID_Banco_Remoto.ToString(), clsAtividade.eIcone.Amarelo);

                    //Obtém a lista de comandos a serem aplicados e executa na ordem programada
                    StringBuilder sbSQL = new StringBuilder();
                    sbSQL.Append("SELECT * ");
                    sbSQL.Append("FROM CALTARIX_Admin_Updater ");
                    // Only headers newer than the local version are read: with myID_Banco_Atual
                    // 57, rows start at 58. Ascending order matters because each applied ID
                    // becomes the new local version.
                    sbSQL.Append("WHERE cupds_id > " + myID_Banco_Atual.ToString() + " ");
                    sbSQL.Append("ORDER BY cupds_id ASC");
                    var objDS_Banco_Comando = objConexao_Remota.Carregar_DataSet(sbSQL.ToString());

                    Util.Atividade.Registrar_Atividade("Lista de transações recuperadas com sucesso", clsAtividade.eIcone.Verde);

                    // Counts applied transactions for the log. The total shown after "de" is the
                    // query's row count, which includes unpublished rows and any rows after a stop
                    // that will never be reached.
                    int iSequencid = 1;

                    foreach (DataRow objDR_Banco_Comando in objDS_Banco_Comando.Tables[0].Rows)
                    {
                        // An unpublished header blocks itself and every later one, because
                        // applying a later ID would move the local version past it.
                        if (Convert.ToBoolean(objDR_Banco_Comando["cupds_publicado"]))
                        {
                            Util.Atividade.Registrar_Atividade("Aplicando transação " + iSequencid.ToString() + " de " + objDS_Banco_Comando.Tables[0].Rows.Count.ToString() + " | ID: " + objDR_Banco_Comando["cupds_id"].ToString() + ": Aguarde...", clsAtividade.eIcone.Amarelo);

                            //Importa transação
                            bool bHouve_Transacao_Ignorada;
                            // Convert.ToInt16 limits IDs to 32767. A larger value throws, and the
                            // catch below logs it and returns false.
                            if (Aplicar_Transacao(objConexao_Remota, objConexao_Local, Convert.ToInt16(objDR_Banco_Comando["cupds_id"]), out bHouve_Transacao_Ignorada))
                            {
                                // When some item's error was tolerated, a new "Com Ressalvas" line
                                // is added instead of replacing the last line. This keeps the
                                // tolerated-error messages logged by Aplicar_Transacao visible.
                                if (!bHouve_Transacao_Ignorada)
                                    Util.Atividade.Substituir_Ultima_Atividade("Aplicando transação " + iSequencid.ToString() + " de " + objDS_Banco_Comando.Tables[0].Rows.Count.ToString() + " | ID: " + objDR_Banco_Comando["cupds_id"].ToString() + ": OK", clsAtividade.eIcone.Verde);
                                else
                                    Util.Atividade.Registrar_Atividade("Aplicando transação " + iSequencid.ToString() + " de " + objDS_Banco_Comando.Tables[0].Rows.Count.ToString() + " | ID: " + objDR_Banco_Comando["cupds_id"].ToString() + ": OK - Com Ressalvas", clsAtividade.eIcone.Verde);

                                iSequencid++;
                            }
                            else
                            {
                                // Aplicar_Transacao has already rolled back the failed
                                // transaction. Stopping here keeps later IDs from being applied on
                                // top of a gap.
                                break;
                            }
                        }
                        else
                        {
                            Util.Atividade.Registrar_Atividade("A Transação ID " + objDR_Banco_Comando["cupds_id"].ToString() + " está marcada como NÃO PUBLICADA, impedindo que ela e transações posteriores sejam aplicadas. Informe este número de ID ao administrador remoto para checar a sua situação", clsAtividade.eIcone.Vermelho);

                            break;
                        }
                    }

                    bSucesso = true;
                }
                catch (Exception ex)
                {
                    Util.Atividade.Registrar_Atividade("Ocorreu uma falha. Exception: " + ex.Message, clsAtividade.eIcone.Vermelho);

                    bSucesso = false;
                }
                finally
                {
                    //Garante que as conexões seram fechadas
                    objConexao_Remota.Fechar();
                    objConexao_Remota = null;
                    objConexao_Local.Fechar();
                    objConexao_Local = null;

                    Util.Atividade.Registrar_Atividade("O processo de atualização do banco de dados foi encerrado. Verifique o resultado no log de atividades.", clsAtividade.eIcone.Verde);
                }
            }

            return bSucesso;
        }

        /// <summary>
        /// Brings every repository in the local pool up to the highest repository transaction on
        /// the central server. Each repository keeps its own last applied ID in its
        /// _CALTARIX_Updates table, so repositories can be at different levels. They are all
        /// compared against the same remote maximum. The result is true only if at least one
        /// repository had pending work and none threw.
        /// </summary>
        private bool Atualizar_Repositorios()
        {
            ConexaoSqlClient objConexao_Remota = default;
            ConexaoSqlClient objConexao_Local = default;
            var bSucesso = false;

            // Here the local connection only reads the pool and looks up each repository's own
            // connection. Updates are written through objConexao_Rpos.
            if (Util.Updater.Abrir_Conexoes(out objConexao_Remota, out objConexao_Local))
            {
                try
                {
                    //Atualiza registro de Repositórios no banco de dados local
                    Util.Atividade.Registrar_Atividade("Recuperando repositórios registrados no pool local: Aguarde...", clsAtividade.eIcone.Amarelo);
                    var sbSQL = new StringBuilder();
                    sbSQL.Append("SELECT * ");
                    sbSQL.Append("FROM Repositorio_Pool ");
                    // Repositories are processed in rpool_index_unidade order.
                    sbSQL.Append("ORDER BY rpool_index_unidade ASC");
                    var objDS_Repositorio_Pool = objConexao_Local.Carregar_DataSet(sbSQL.ToString());
                    Util.Atividade.Substituir_Ultima_Atividade("Recuperando repositórios registrados no pool local: OK", clsAtividade.eIcone.Verde);

                    if (objDS_Repositorio_Pool.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow objDR_Repositorio in objDS_Repositorio_Pool.Tables[0].Rows)
                        {
                            // Display name for the log, built from label and unit index: a row
                            // with label Dados and index 3 gives Dados (#3:\).
                            string sNome_Repostorio = objDR_Repositorio["rpool_label"].ToString() + " (#" + objDR_Repositorio["rpool_index_unidade"].ToString() + ":\\)";

                            var objConexao_Rpos = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(objConexao_Local, objDR_Repositorio["rpool_id"].ToString());

                            int iID_Dado = 0;

                            // A repository's version is the highest ID recorded by
                            // Registrar_Transacao_Aplicada_Repositorio. Convert.ToInt32 below
                            // throws on text that is not a number, which jumps to the outer catch
                            // and ends the whole pool loop.
                            var sCriteria_Dado = objConexao_Rpos.Pegar_Campo("SELECT MAX(updt_pkey) FROM _CALTARIX_Updates").ToString();

                            iID_Dado = Convert.ToInt32(sCriteria_Dado);

                            // Example: with a remote maximum of 120 and a repository at 115,
                            // headers 116 to 120 are loaded. A repository already at 120 is only
                            // logged as up to date.
                            if (myID_Banco_Repositorio_Remoto > iID_Dado)
                            {
                                Util.Atividade.Registrar_Atividade("Baixando lista de transações para repositório " + sNome_Repostorio + " no servidor remoto ID " + iID_Dado.ToString() + " até ID " + myID_Banco_Repositorio_Remoto.ToString() + ": Aguarde...", clsAtividade.eIcone.Amarelo);
                                sbSQL = new StringBuilder();
                                sbSQL.Append("SELECT * ");
                                sbSQL.Append("FROM CALTARIX_Admin_Repositorio_Updater ");
                                sbSQL.Append("WHERE crupd_id > " + iID_Dado.ToString() + " ");
                                sbSQL.Append("ORDER BY crupd_id ASC");
                                var objDS_Banco_Comando = objConexao_Remota.Carregar_DataSet(sbSQL.ToString());
                                Util.Atividade.Substituir_Ultima_Atividade("Baixando lista de transações para repositório " + sNome_Repostorio + " no servidor remoto ID " + iID_Dado.ToString() + " até ID " + myID_Banco_Repositorio_Remoto.ToString() + ": OK", clsAtividade.eIcone.Verde);

                                var iSequencid = 1;

                                // Same stop rules as the main database loop: a failed or
                                // unpublished header ends this repository's run, and the next
                                // repository still gets its turn.
                                foreach (DataRow objDR_Banco_Comando in objDS_Banco_Comando.Tables[0].Rows)
                                {
                                    if (Convert.ToBoolean(objDR_Banco_Comando["crupd_publicado"]))
                                    {
                                        Util.Atividade.Registrar_Atividade("Aplicando transação " + iSequencid.ToString() + " de " + objDS_Banco_Comando.Tables[0].Rows.Count.ToString() + " | ID: " + objDR_Banco_Comando["crupd_id"].ToString() + ": Aguarde...", clsAtividade.eIcone.Amarelo);

                                        //Importa transação
                                        if (Aplicar_Transacao_Repositorio(objConexao_Remota, objConexao_Rpos, Convert.ToInt16(objDR_Banco_Comando["crupd_id"])))
                                        {
                                            Util.Atividade.Substituir_Ultima_Atividade("Aplicando transação " + iSequencid.ToString() + " de " + objDS_Banco_Comando.Tables[0].Rows.Count.ToString() + " | ID: " + objDR_Banco_Comando["crupd_id"].ToString() + ": OK", clsAtividade.eIcone.Verde);

                                            iSequencid = iSequencid + 1;
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        Util.Atividade.Registrar_Atividade("A Transação ID " + objDR_Banco_Comando["crupd_id"].ToString() + " está marcada como NÃO PUBLICADA, impedindo que ela e transações posteriores sejam aplicadas. Informe este número de ID ao administrador remoto para checar a sua situação", clsAtividade.eIcone.Vermelho);

                                        break;
                                    }
                                }

                                bSucesso = true;

                                Util.Atividade.Registrar_Atividade("Transações para repositório <" + sNome_Repostorio + "> finalizadas, verifique o log de atividades.", clsAtividade.eIcone.Verde);
                            }
                            else
                            {
                                Util.Atividade.Registrar_Atividade("Repositório <" + sNome_Repostorio + "> já se encontra atualizado .", clsAtividade.eIcone.Verde);
                            }

                            // Each repository connection is closed after its own run, while the
                            // remote and local connections stay open for the next repository.
                            objConexao_Rpos.Fechar();
                        }
                    }
                    else
                    {
                        Util.Atividade.Registrar_Atividade("Não existem repositórios registrados no pool local.", clsAtividade.eIcone.Verde);
                    }
                }
                catch (Exception ex)
                {
                    Util.Atividade.Registrar_Atividade("Ocorreu uma falha. Exception: " + ex.Message, clsAtividade.eIcone.Vermelho);

                    bSucesso = false;
                }
                finally
                {
                    //Garante que as conexões seram fechadas
                    objConexao_Remota.Fechar();
                    objConexao_Local.Fechar();

                    Util.Atividade.Registrar_Atividade("O processo de atualização do pool de repositórios foi encerrado. Verifique o resultado no log de atividades.", clsAtividade.eIcone.Verde);
                }
            }

            return bSucesso;
        }

        /// <summary>
        /// Applies the items of one remote transaction to the local database as one SQL transaction
        /// and records the ID as applied. Items run in cupdi_ordem order and are skipped when they
        /// target another contract or exclude this one. An item error is tolerated only when
        /// cupdi_ignorar_erro is set, which also sets bHouve_Transacao_Ignorada. Any other item
        /// error or exception rolls back and returns false.
        /// </summary>
        private bool Aplicar_Transacao(ConexaoSqlClient objConexao_Remota, ConexaoSqlClient objConexao_Local, int ID_Transacao, out bool bHouve_Transacao_Ignorada)
        {
            bHouve_Transacao_Ignorada = false;

            //Obtém a lista de comandos a serem aplicados e executa na ordem programada
            var sbSQL = new StringBuilder();
            sbSQL.Append("SELECT * ");
            sbSQL.Append("FROM CALTARIX_Admin_Updater_Item ");
            sbSQL.Append($"WHERE cupdi_cupds_id = {ID_Transacao} ");
            sbSQL.Append("ORDER BY cupdi_ordem ASC");
            // This item query runs on the remote connection before the try block, so an exception
            // here propagates to Atualizar_Banco_Dados instead of being handled below.
            var objDS_Updates_Item = objConexao_Remota.Carregar_DataSet(sbSQL.ToString());

            // A header with no items is still recorded as applied, without opening a local
            // transaction, so the version can move past empty headers.
            if (objDS_Updates_Item.Tables[0].Rows.Count > 0)
            {
                try
                {
                    // Cleared by the first item error that may not be tolerated. After the loop,
                    // it decides between commit and rollback.
                    var myGo = true;

                    objConexao_Local.Transacao_Begin();

                    foreach (DataRow objDR_Item in objDS_Updates_Item.Tables[0].Rows)
                    {
                        var bRodar_SQL = false;

                        // cupdi_especifico_conts_id takes precedence: when it is filled, the item
                        // runs only for that contract and cupdi_ignorar_conts_id is not consulted.
                        // The column value is upper-cased before the comparison with
                        // myContrato_ID.
                        if (!string.IsNullOrWhiteSpace(objDR_Item["cupdi_especifico_conts_id"].ToString()))
                        {
                            if (objDR_Item["cupdi_especifico_conts_id"].ToString().ToUpper() == myContrato_ID)
                                bRodar_SQL = true;
                            else
                            {
                                Util.Atividade.Registrar_Atividade("A Sequência Nº " + objDR_Item["cupdi_id"].ToString() + " na Transação ID " + objDR_Item["cupdi_cupds_id"].ToString() + " foi ignorada. Mensagem meramente informativa.", clsAtividade.eIcone.Amarelo);

                                bRodar_SQL = false;
                            }
                        }
                        else if (!string.IsNullOrWhiteSpace(objDR_Item["cupdi_ignorar_conts_id"].ToString()))
                        {
                            // Without a specific contract, a filled cupdi_ignorar_conts_id
                            // excludes just that contract, and the item runs for every other one.
                            if (objDR_Item["cupdi_ignorar_conts_id"].ToString().ToUpper() == myContrato_ID)
                            {
                                Util.Atividade.Registrar_Atividade("A Sequência Nº " + objDR_Item["cupdi_id"].ToString() + " na Transação ID " + objDR_Item["cupdi_cupds_id"].ToString() + " foi ignorada. Mensagem meramente informativa.", clsAtividade.eIcone.Amarelo);

                                bRodar_SQL = false;

                            }
                            else
                                bRodar_SQL = true;
                        }
                        else
                        {
                            // Items with neither contract column filled run for every contract.
                            bRodar_SQL = true;
                        }

                        if (bRodar_SQL)
                        {
                            try
                            {
                                objConexao_Local.Executar_Sql(objDR_Item["cupdi_sql"].ToString());
                            }
                            catch (Exception ex)
                            {
                                // A tolerated error only logs and flags the transaction. The loop
                                // continues with the next item inside the same open transaction.
                                if (Convert.ToBoolean(objDR_Item["cupdi_ignorar_erro"]))
                                {
                                    Util.Atividade.Registrar_Atividade("A Sequência Nº " + objDR_Item["cupdi_id"].ToString() + " na Transação ID " + objDR_Item["cupdi_cupds_id"].ToString() + " não pôde ser aplicada mas pode ser ignorada em caso de erro. Mensagem meramente informativa. Exception: " + ex.Message, clsAtividade.eIcone.Amarelo);

                                    bHouve_Transacao_Ignorada = true;
                                }
                                else
                                {
                                    myGo = false;

                                    Util.Atividade.Registrar_Atividade("ERRO: A Sequência Nº " + objDR_Item["cupdi_id"].ToString() + " na Transação ID " + objDR_Item["cupdi_cupds_id"].ToString() + " gerou um erro ao ser aplicada. Exception: " + ex.Message, clsAtividade.eIcone.Vermelho);

                                    // Stops at the first error that may not be tolerated. The
                                    // remaining items are not attempted, because everything done
                                    // so far is rolled back below.
                                    break;
                                }
                            }
                        }
                    }

                    if (myGo)
                    {
                        //Registrar transação
                        Registrar_Transacao_Aplicada(objConexao_Local, ID_Transacao);

                        // The commit follows the version insert made just above, so this ID's
                        // items and its version row are committed together or not at all.
                        objConexao_Local.Transacao_Commit(true);
                        
                        return true;
                    }
                    else
                    {
                        //Rollback
                        objConexao_Local.Transacao_Rollback();

                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception outside the per-item handling, including one raised while
                    // recording the version, rolls back everything done for this ID.
                    Util.Atividade.Registrar_Atividade("Exception: " + ex.Message, clsAtividade.eIcone.Vermelho);

                    //Desfaz transação
                    objConexao_Local.Transacao_Rollback();

                    return false;
                }
            }
            else
            {
                Registrar_Transacao_Aplicada(objConexao_Local, ID_Transacao);
                
                return true;
            }
        }

        /// <summary>
        /// Repository counterpart of Aplicar_Transacao, with the same ordering, contract filtering
        /// and commit-or-rollback rules. It writes to the single repository connection passed as
        /// objConexao_Local, has no flag for tolerated errors, and can recreate stored procedures
        /// from a remote procedures table.
        /// </summary>
        private bool Aplicar_Transacao_Repositorio(ConexaoSqlClient objConexao_Remota, ConexaoSqlClient objConexao_Local, int ID_Transacao)
        {
            //Obtém a lista de comandos a serem aplicados e executa na ordem programada
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.Append("SELECT CALTARIX_Admin_Repositorio_Updater_Item.*, crprc_sql, crprc_nome ");
            sbSQL.Append("FROM CALTARIX_Admin_Repositorio_Updater_Item ");
            // The LEFT JOIN keeps every item. crprc_sql is filled only when the item's crupi_sql
            // text equals a procedure name in CALTARIX_Admin_Repositorio_Updater_Procedures.
            sbSQL.Append("LEFT JOIN CALTARIX_Admin_Repositorio_Updater_Procedures ON crupi_sql = crprc_nome ");
            sbSQL.Append($"WHERE crupi_crupd_id = {ID_Transacao} ");
            sbSQL.Append("ORDER BY crupi_ordem ASC");
            var objDS_Updates_Item = objConexao_Remota.Carregar_DataSet(sbSQL.ToString());

            if (objDS_Updates_Item.Tables[0].Rows.Count > 0)
            {
                try
                {
                    var myGo = true;

                    objConexao_Local.Transacao_Begin();

                    foreach (DataRow objDR_Item in objDS_Updates_Item.Tables[0].Rows)
                    {
                        var bRodar_SQL = false;

                        if (!string.IsNullOrWhiteSpace(objDR_Item["crupi_especifico_conts_id"].ToString()))
                        {
                            if (objDR_Item["crupi_especifico_conts_id"].ToString().ToUpper() == myContrato_ID)
                                bRodar_SQL = true;
                            else
                            {
                                Util.Atividade.Registrar_Atividade("A Sequência Nº " + objDR_Item["crupi_id"].ToString() + " na Transação ID " + objDR_Item["crupi_crupd_id"].ToString() + " foi ignorada. Mensagem meramente informativa.", clsAtividade.eIcone.Amarelo);

                                bRodar_SQL = false;
                            }
                        }
                        else if (!string.IsNullOrWhiteSpace(objDR_Item["crupi_ignorar_conts_id"].ToString()))
                        {
                            if (objDR_Item["crupi_ignorar_conts_id"].ToString().ToUpper() == myContrato_ID)
                            {
                                Util.Atividade.Registrar_Atividade("A Sequência Nº " + objDR_Item["crupi_id"].ToString() + " na Transação ID " + objDR_Item["crupi_crupd_id"].ToString() + " foi ignorada. Mensagem meramente informativa.", clsAtividade.eIcone.Amarelo);

                                bRodar_SQL = false;

                            }
                            else
                                bRodar_SQL = true;
                        }
                        else
                        {
                            bRodar_SQL = true;
                        }

                        if (bRodar_SQL)
                        {
                            try
                            {
                                // When the item names a known procedure, the existing procedure is
                                // dropped and recreated from crprc_sql. The drop's own error is
                                // swallowed, so a procedure that does not exist yet is simply
                                // created. Otherwise crupi_sql runs as ordinary SQL.
                                if (!objDR_Item["crprc_sql"].ToString().IsNullOrWhiteSpace())
                                {
                                    try
                                    {
                                        objConexao_Local.Executar_Sql("DROP PROCEDURE " + objDR_Item["crprc_nome"].ToString());
                                    }
                                    catch
                                    { }

                                    objConexao_Local.Executar_Sql(objDR_Item["crprc_sql"].ToString());
                                }
                                else
                                {
                                    objConexao_Local.Executar_Sql(objDR_Item["crupi_sql"].ToString());
                                }
                            }
                            catch (Exception ex)
                            {
                                // A tolerated error here is logged without the exception text and
                                // does not change the method's result.
                                if (Convert.ToBoolean(objDR_Item["crupi_ignorar_erro"]))
                                {
                                    Util.Atividade.Registrar_Atividade("A Sequência Nº " + objDR_Item["crupi_id"].ToString() + " na Transação ID " + objDR_Item["crupi_crupd_id"].ToString() + " não pôde ser aplicada mas pode ser ignorada em caso de erro. Mensagem meramente informativa.", clsAtividade.eIcone.Amarelo);
                                }
                                else
                                {
                                    myGo = false;

                                    Util.Atividade.Registrar_Atividade("A Sequência Nº " + objDR_Item["crupi_id"].ToString() + " na Transação ID " + objDR_Item["crupi_crupd_id"].ToString() + " gerou um erro ao ser aplicada. Exception: " + ex.Message, clsAtividade.eIcone.Vermelho);

                                    break;
                                }
                            }
                        }
                    }

                    if (myGo)
                    {
                        //Registrar transação
                        Registrar_Transacao_Aplicada_Repositorio(objConexao_Local, ID_Transacao);

                        // Commits the repository's items together with the version row inserted
                        // just above.
                        objConexao_Local.Transacao_Commit(false);

                        return true;
                    }
                    else
                    {
                        //Rollback
                        objConexao_Local.Transacao_Rollback();

                        return false;
                    }
                }
                catch (Exception ex)
                {
                    Util.Atividade.Registrar_Atividade("Exception: " + ex.Message, clsAtividade.eIcone.Vermelho);

                    //Desfaz transação
                    objConexao_Local.Transacao_Rollback();

                    return false;
                }
            }
            else
            {
                // An empty header is still recorded, so the repository version moves past it.
                Registrar_Transacao_Aplicada_Repositorio(objConexao_Local, ID_Transacao);

                return true;
            }
        }

        /// <summary>
        /// Inserts the applied transaction ID into the local CALTARIX_Updates table with
        /// updt_sucesso true; Carregar_ID_Banco_Dados reads that row back as the current version.
        /// It also advances myID_Banco_Atual and the Geral tab fields at once, before the caller
        /// commits.
        /// </summary>
        private void Registrar_Transacao_Aplicada(ConexaoSqlClient objConexao_Local, int ID_Transacao)
        {
            var SQLEdit = new SQLEdit();
            SQLEdit.AddNew("CALTARIX_Updates", SQLEdit.eType.eInsert);
            SQLEdit.Fd("updt_pkey", ID_Transacao.ToString(), SQLEdit.eSQLEdit_DataType.eInteger);
            // GETDATE() is passed as a date expression, so the server's clock stamps the row. The
            // text box below shows the local machine's time instead.
            SQLEdit.Fd("updt_data_update", "GETDATE()", SQLEdit.eSQLEdit_DataType.eDateExpression);
            SQLEdit.Fd("updt_arquivo_sql", "N/A", SQLEdit.eSQLEdit_DataType.eString);
            SQLEdit.Fd("updt_descricao", "N/A", SQLEdit.eSQLEdit_DataType.eString);
            SQLEdit.Fd("updt_especifico_lice_fkey", string.Empty, SQLEdit.eSQLEdit_DataType.eString);
            SQLEdit.Fd("updt_ignorar_erro", false, SQLEdit.eSQLEdit_DataType.eBoolean);
            SQLEdit.Fd("updt_gerar_old", false, SQLEdit.eSQLEdit_DataType.eBoolean);
            SQLEdit.Fd("updt_sucesso", true, SQLEdit.eSQLEdit_DataType.eBoolean);
            SQLEdit.CreateSQL();
            objConexao_Local.Executar_Sql(SQLEdit.SQL);

            myID_Banco_Atual = ID_Transacao;

            //Atualiza aba Geral -> Versão Banco Atual
            textEdit_ID_Banco_Atual.Text = ID_Transacao.ToString();
            textEdit_ID_Banco_Ultima_Atualizacao.Text = System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
        }

        /// <summary>
        /// Records an applied repository transaction in that repository's _CALTARIX_Updates table,
        /// whose MAX(updt_pkey) Atualizar_Repositorios reads as the repository version. Unlike
        /// Registrar_Transacao_Aplicada, it changes no form state.
        /// </summary>
        private void Registrar_Transacao_Aplicada_Repositorio(ConexaoSqlClient objConexao_Local, int ID_Transacao)
        {
            var SQLEdit = new SQLEdit();
            SQLEdit.AddNew("_CALTARIX_Updates", SQLEdit.eType.eInsert);
            SQLEdit.Fd("updt_pkey", ID_Transacao.ToString(), SQLEdit.eSQLEdit_DataType.eInteger);
            SQLEdit.Fd("updt_data_update", "GETDATE()", SQLEdit.eSQLEdit_DataType.eDateExpression);
            SQLEdit.Fd("updt_descricao", "N/A", SQLEdit.eSQLEdit_DataType.eString);
            SQLEdit.Fd("updt_ignorar_erro", false, SQLEdit.eSQLEdit_DataType.eBoolean);
            SQLEdit.Fd("updt_sucesso", true, SQLEdit.eSQLEdit_DataType.eBoolean);
            SQLEdit.CreateSQL();
            objConexao_Local.Executar_Sql(SQLEdit.SQL);
        }

        /// <summary>
        /// Connects to the selected company database and loads what the update buttons need:
        /// licence ID, contract, licence validity, download packages and the three version IDs.
        /// Conectar stays disabled after full success, and also when Carregar_ID_Banco_Dados
        /// returns false. Other failures re-enable it, and choosing another company re-enables it
        /// through Limpar_Selecao.
        /// </summary>
        private void BarButtonItem_Conectar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (comboBoxEdit_Empresa.SelectedIndex == -1)
            {
                Util.Mensagem.Exibir_Aviso("Selecione um Banco de Dados");
            }
            else
            {
                Util.Trabalho.Iniciar();

                barButtonItem_Conectar.Enabled = false;

                try
                {
                    // The combo item carries the clsDatabase read by Carregar_Banco_Dados. Its
                    // credentials go into GlobalUtil.Logon, whose String_Conexao is then used here
                    // and in Carregar_ID_Banco_Dados.
                    var objBD = comboBoxEdit_Empresa.CALTARIX_Pegar_Item().Objeto as clsDatabase;

                    GlobalUtil.Logon.SQL_Banco_Dados = objBD.BancoDados;
                    GlobalUtil.Logon.SQL_Servidor = objBD.Servidor;
                    GlobalUtil.Logon.SQL_Usuario = objBD.Usuario;
                    GlobalUtil.Logon.SQL_Senha = objBD.Senha;

                    Util.Atividade.Registrar_Atividade("Conectando-se a " + GlobalUtil.Logon.SQL_Banco_Dados + " em " + GlobalUtil.Logon.SQL_Servidor + ": Aguarde...", clsAtividade.eIcone.Amarelo);
                    var objConexao_Licenca = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    var objEmpresa = new clsEmpresa(null, objConexao_Licenca);
                    objEmpresa.Carregar();
                    // The licence ID read from the local company record drives the contract lookup
                    // in Carregar_Contrato.
                    Licenca = objEmpresa.ID_Licenca;
                    Util.Atividade.Substituir_Ultima_Atividade("Conectando-se a " + GlobalUtil.Logon.SQL_Banco_Dados + " em " + GlobalUtil.Logon.SQL_Servidor + ": Ok", clsAtividade.eIcone.Verde);
                    objConexao_Licenca.Fechar();

                    try
                    {
                        if (Carregar_Contrato())
                        {
                            // The validity is pushed to the local database only when the admin
                            // server returned one.
                            if (!string.IsNullOrWhiteSpace(myLicenca_Data))
                            {
                                Util.Updater.Atualizar_Licenca(myLicenca_Data);
                            }

                            if (Carregar_ID_Banco_Dados())
                            {
                                xtraTabPage_Download.PageVisible = true;

                                // Both branches enable the same three buttons, so they are
                                // available even when the versions are equal.
                                // BarButtonItem_Atualizar_Banco_Dados_ItemClick makes its own
                                // version check.
                                if (myID_Banco_Remoto > myID_Banco_Atual)
                                {
                                    barButtonItem_Atualizar_Banco_Dados.Enabled = true;
                                    barButtonItem_Atualizar_Menus.Enabled = true;
                                    barButtonItem_Atualizar_Consultas.Enabled = true;
                                }
                                else
                                {
                                    barButtonItem_Atualizar_Banco_Dados.Enabled = true;
                                    barButtonItem_Atualizar_Menus.Enabled = true;
                                    barButtonItem_Atualizar_Consultas.Enabled = true;
                                }
                            }
                        }
                        else
                            barButtonItem_Conectar.Enabled = true;
                    }
                    catch (Exception ex)
                    {
                        Util.Atividade.Registrar_Atividade(ex.Message, clsAtividade.eIcone.Vermelho);

                        barButtonItem_Conectar.Enabled = true;
                    }
                }
                catch (Exception ex)
                {
                    Util.Atividade.Registrar_Atividade(ex.Message, clsAtividade.eIcone.Vermelho);

                    barButtonItem_Conectar.Enabled = true;
                }

                // Reached on every path after Iniciar, including the two caught failures.
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// One-time setup called from the constructor. It registers this form as Util.FormularioMDI
        /// for shared code and sets the icon and title. It assigns ribbon images by index into the
        /// collections built by Criar_ImageCollection_16 and _32, starts with only Conectar
        /// enabled, and loads the connection list.
        /// </summary>
        private void Inicializar_Componentes()
        {
            Util.FormularioMDI = this;

            //Ajusta Formulario
            Icon = Icones_Diversos.RalviVo;
            Text = $"{GlobalUtil.Titulo_Sistema} - {GlobalUtil.Compilacao}";

            ribbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            barButtonItem_Fechar.ImageIndex = 2;
            barButtonItem_Fechar.LargeImageIndex = 2;

            barButtonItem_Conectar.ImageIndex = 66;
            barButtonItem_Conectar.LargeImageIndex = 66;

            barButtonItem_Conectar.Enabled = true;

            barButtonItem_Atualizar_Banco_Dados.Enabled = false;

            barButtonItem_Atualizar_Banco_Dados.ImageIndex = 10;
            barButtonItem_Atualizar_Banco_Dados.LargeImageIndex = 10;

            // The \r\n splits the caption over two lines on the large ribbon button.
            barButtonItem_Atualizar_Menus.Caption = "Apenas Menus\r\ne Diretivas";
            barButtonItem_Atualizar_Menus.Enabled = false;
            barButtonItem_Atualizar_Menus.ImageIndex = 104;
            barButtonItem_Atualizar_Menus.LargeImageIndex = 104;

            barButtonItem_Atualizar_Consultas.Caption = "Apenas \r\n Consultas (BI)";
            barButtonItem_Atualizar_Consultas.Enabled = false;
            barButtonItem_Atualizar_Consultas.ImageIndex = 93;
            barButtonItem_Atualizar_Consultas.LargeImageIndex = 93;

            //Informa o objeto que exibe as atividades na tela
            Util.Atividade.GridControl = gridControl_Log;

            //Configura o gridcontrol
            Util.Guidelines.Gridview.Ajustar_UI_Tela_Manutencao(gridView_Log);

            //Ajusta o gridview para ler no modo linha únic
            gridView_Log.OptionsBehavior.Editable = false;
            gridView_Log.OptionsView.ShowAutoFilterRow = false;
            gridView_Log.OptionsView.RowAutoHeight = true;

            //Carrega as conexões
            Carregar_Banco_Dados();

            //Menu de Opções apenas no gridview
            this.evranoOpcoesGridView_Consulta.CALTARIX_GridView_Controlado = gridView_Log;
            // The designer leaves the controlled view null, so the log view is attached here. Only
            // the export and print buttons are offered for it.
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Colunas = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Editar = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Expandir = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Exportar = true;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Imprimir = true;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Marcar = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Processar = false;
            this.evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Recolher = false;
        }

        /// <summary>
        /// Returns the form to its unconnected state. The property setters also clear
        /// textEdit_Contrato and textEdit_Licenca, and zeroing the IDs keeps an update from
        /// comparing against the previous company's versions. The Geral tab is selected before the
        /// Download tab is hidden.
        /// </summary>
        private void Limpar_Selecao()
        {
            Contrato = string.Empty;
            myContrato_ID = string.Empty;
            Licenca = string.Empty;
            myLicenca_Data = string.Empty;
            myID_Banco_Atual = 0;
            myID_Banco_Remoto = 0;
            myID_Banco_Repositorio_Remoto = 0;
            textEdit_Licenca_Validade.Text = string.Empty; 
            textEdit_Razao_Social.Text = string.Empty;
            memoEdit_Endereco.Text = string.Empty;

            barButtonItem_Conectar.Enabled = true;
            barButtonItem_Atualizar_Banco_Dados.Enabled = false;
            barButtonItem_Atualizar_Menus.Enabled = false;
            barButtonItem_Atualizar_Consultas.Enabled = false;
            xtraTabControl_Opcoes.SelectedTabPage = xtraTabPage_Geral;
            xtraTabPage_Download.PageVisible = false;
        }

        /// <summary>
        /// Fills the company combo from the XML connection list in the application's startup folder
        /// and selects the first entry. Item changes are batched between BeginUpdate and EndUpdate.
        /// </summary>
        private void Carregar_Banco_Dados()
        {
            var objBD_List = GlobalUtil.Logon.Ler_XML(Application.StartupPath);
            comboBoxEdit_Empresa.Properties.Items.BeginUpdate();
            comboBoxEdit_Empresa.Properties.Items.Clear();

            foreach (var objBD in objBD_List)
            {
                var bAdicionar = true;

                // An entry with a Hostname is shown only on machines whose name occurs in it, as a
                // case-insensitive substring. Hostname "PC01;PC02" is shown on a computer named
                // pc02 but not on PC03. Entries without a Hostname are shown on every machine.
                if (!objBD.Hostname.IsNullOrWhiteSpace())
                {
                    if (objBD.Hostname.ToUpper().IndexOf(SystemInformation.ComputerName.ToUpper()) < 0)
                        bAdicionar = false;
                }

                if (bAdicionar)
                    comboBoxEdit_Empresa.CALTARIX_Adicionar_Item(objBD.BancoDados, objBD.Nome, objBD);
            }

            comboBoxEdit_Empresa.Properties.Items.EndUpdate();
            comboBoxEdit_Empresa.SelectedIndex = 0;
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Looks up the contract on the admin server by the current Licenca. On a match it fills
        /// contract number, contract ID, company name, address and validity, loads the download
        /// packages over the same connection, closes it and returns true. With no match it closes
        /// the connection, logs in red and returns false.
        /// </summary>
        private bool Carregar_Contrato()
        {
            Util.Atividade.Registrar_Atividade("Buscando informações do contrato. ID Licença: " + Licenca + ": Aguarde...", clsAtividade.eIcone.Amarelo);
            var objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
            var objContrato = new clsCALTARIX_Admin_Contrato_Servico(null, objConexao);
            objContrato.Licenca_ID = Licenca;

            if (objContrato.Carregar_Por_Licenca())
            {
                Contrato = objContrato.Numero;
                myContrato_ID = objContrato.ID;

                textEdit_Razao_Social.Text = objContrato.Cliente.Razao_Social;
                memoEdit_Endereco.Text = objContrato.Cliente.Endereco_Comercial.Endereco_Completo;

                try
                {
                    var dtValidade = GlobalUtil.CALTARIXAdmin.Pegar_Validade_Licenca(objConexao, objContrato.Licenca);

                    // DateTime.MinValue means no validity was found. That case and any exception
                    // both show INEXISTENTE and leave myLicenca_Data empty, so
                    // BarButtonItem_Conectar_ItemClick skips Atualizar_Licenca.
                    if (dtValidade != DateTime.MinValue)
                    {
                        textEdit_Licenca_Validade.Text = dtValidade.ToString("dd/MM/yyyy");
                        // The date is kept in yyyy-MM-dd form for Atualizar_Licenca, while the
                        // text box shows dd/MM/yyyy.
                        myLicenca_Data = dtValidade.ToString("yyyy-MM-dd");
                    }
                    else
                    {
                        textEdit_Licenca_Validade.Text = "INEXISTENTE";
                        myLicenca_Data = string.Empty;
                    }
                }
                catch (Exception)
                {
                    textEdit_Licenca_Validade.Text = "INEXISTENTE";
                    myLicenca_Data = string.Empty;
                }

                Util.Atividade.Substituir_Ultima_Atividade("Buscando informações do contrato. ID Licença: " + Licenca + ": Ok", clsAtividade.eIcone.Verde);

                // Must run before objConexao is closed below, because it reuses that connection.
                Carregar_Pacotes_Download(objConexao, objContrato);

                objConexao.Fechar();
                return true;
            }
            else
            {
                objConexao.Fechar();
                Util.Atividade.Registrar_Atividade("A licença " + Licenca + " não foi localizada no repositório de contratos da CALTARIX Sistemas", clsAtividade.eIcone.Vermelho);
                return false;
            }
        }

        /// <summary>
        /// Binds the first table that sp_RalviVo_Atualizar_Grid_Pacotes returns for the contract to
        /// the download grid. The grid's columns read cpddw_nome, cpddw_descricao and the hidden
        /// cpddw_url. An exception from the procedure propagates to the caller.
        /// </summary>
        private void Carregar_Pacotes_Download(ConexaoSqlClient objConexao_Remoto, clsCALTARIX_Admin_Contrato_Servico objContrato)
        {
            Util.Atividade.Registrar_Atividade("Atualizando relação de pacotes disponíveis para download: Aguarde...", clsAtividade.eIcone.Amarelo);

            var objSP = new Stored_Procedure("sp_RalviVo_Atualizar_Grid_Pacotes");
            objSP.Adicionar_Parametro("@conts_id", SqlDbType.Int, objContrato.ID);

            objConexao_Remoto.Carregar_Stored_Procedure(objSP);

            gridControl_Donwload.DataSource = objSP.Retorno_DataSet.Tables[0];

            Util.Atividade.Substituir_Ultima_Atividade("Atualizando relação de pacotes disponíveis para download: Ok", clsAtividade.eIcone.Verde);
        }

        /// <summary>
        /// Reads the three version numbers that gate the update steps: the latest successful local
        /// update, the newest remote header and the newest remote repository header. Each is shown
        /// in the Geral tab, with ERRO where it cannot be read. The remote queries run only when
        /// the local table has a successful row.
        /// </summary>
        private bool Carregar_ID_Banco_Dados()
        {
            bool bExito_Banco_Remoto = false;
            var objConexao_Banco_Local = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            var objConexao_Remota = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
            // Only rows with updt_sucesso = 1 count, which matches what
            // Registrar_Transacao_Aplicada writes.
            var sbSQL = "SELECT TOP 1 updt_pkey, updt_data_update FROM CALTARIX_Updates WHERE updt_sucesso = 1 ORDER BY updt_pkey DESC";

            try
            {
                //Recupera o ID do banco de dados que serve de referência para atualizações subsequentes
                var objDS_Atualizacao_Atual = objConexao_Banco_Local.Carregar_DataSet(sbSQL);

                if (objDS_Atualizacao_Atual.Tables[0].Rows.Count > 0)
                {
                    // Convert.ToInt16 throws above 32767. The catch then logs the failure, shows
                    // ERRO and returns false.
                    myID_Banco_Atual = Convert.ToInt16(objDS_Atualizacao_Atual.Tables[0].Rows[0]["updt_pkey"]);
                    textEdit_ID_Banco_Atual.Text = objDS_Atualizacao_Atual.Tables[0].Rows[0]["updt_pkey"].ToString();
                    textEdit_ID_Banco_Ultima_Atualizacao.Text = objDS_Atualizacao_Atual.Tables[0].Rows[0]["updt_data_update"].ToString();

                    sbSQL = "SELECT TOP 1 cupds_id FROM CALTARIX_Admin_Updater ORDER BY cupds_id DESC";
                    objDS_Atualizacao_Atual = objConexao_Remota.Carregar_DataSet(sbSQL);

                    if (objDS_Atualizacao_Atual.Tables[0].Rows.Count > 0)
                    {
                        myID_Banco_Remoto = Convert.ToInt16(objDS_Atualizacao_Atual.Tables[0].Rows[0]["cupds_id"]);
                        textEdit_ID_Banco_Remoto.Text = objDS_Atualizacao_Atual.Tables[0].Rows[0]["cupds_id"].ToString();
                        bExito_Banco_Remoto = true;
                    }
                    else
                    {
                        myID_Banco_Remoto = 0;
                        textEdit_ID_Banco_Remoto.Text = "ERRO";
                        bExito_Banco_Remoto = false;
                    }

                    // This query overwrites bExito_Banco_Remoto, so the return value follows the
                    // repository header query even when the main header query found nothing.
                    sbSQL = "SELECT TOP 1 crupd_id FROM CALTARIX_Admin_Repositorio_Updater ORDER BY crupd_id DESC";
                    objDS_Atualizacao_Atual = objConexao_Remota.Carregar_DataSet(sbSQL);

                    if (objDS_Atualizacao_Atual.Tables[0].Rows.Count > 0)
                    {
                        myID_Banco_Repositorio_Remoto = Convert.ToInt16(objDS_Atualizacao_Atual.Tables[0].Rows[0]["crupd_id"]);
                        textEdit_ID_Banco_Repositorio_Remoto.Text = objDS_Atualizacao_Atual.Tables[0].Rows[0]["crupd_id"].ToString();
                        bExito_Banco_Remoto = true;
                    }
                    else
                    {
                        myID_Banco_Repositorio_Remoto = 0;
                        textEdit_ID_Banco_Repositorio_Remoto.Text = "ERRO";
                        bExito_Banco_Remoto = false;
                    }
                }
                else
                {
                    // With no successful local update there is no version to start from, so the
                    // form shows ERRO and the method returns false.
                    myID_Banco_Atual = 0;
                    textEdit_ID_Banco_Atual.Text = "ERRO";
                    textEdit_ID_Banco_Ultima_Atualizacao.Text = "ERRO";
                    textEdit_ID_Banco_Repositorio_Remoto.Text = "ERRO";
                    myID_Banco_Repositorio_Remoto = 0;
                    bExito_Banco_Remoto = false;
                }
            }
            catch (Exception ex)
            {
                Util.Atividade.Registrar_Atividade("Não foi possível identificar a versão atual e disponível do banco de dados. Exception: " + ex.Message, clsAtividade.eIcone.Vermelho);

                myID_Banco_Atual = 0;
                textEdit_ID_Banco_Atual.Text = "ERRO";
                textEdit_ID_Banco_Ultima_Atualizacao.Text = "ERRO";
                bExito_Banco_Remoto = false;
            }
            finally
            {
                objConexao_Banco_Local.Fechar();
                objConexao_Banco_Local = null;
            }

            return bExito_Banco_Remoto;
        }

        #endregion

    }

}
