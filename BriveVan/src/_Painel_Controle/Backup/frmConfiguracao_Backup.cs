/*
 * Edits backup profiles through three areas: a side list of profiles, a scrollable editor for one
 * profile, and a history pane of past runs with their files. The editor covers settings,
 * databases, destinations, e-mail notices and responsible staff. Carregar_Perfis fills the list
 * and either opens one profile through Abrir_Perfil or starts a blank one through Novo_Perfil;
 * both reload the bound lists, bases and history, and Preencher_Tela then copies the profile into
 * the controls. Every user edit goes through Marcar_Alterado into a dirty flag that Pode_Descartar
 * checks before switching, reloading or closing. Salvar checks the screen, builds a fresh profile
 * object from the controls and passes it, with bases, destinations and responsibles, to
 * Configuracao_Backup.Salvar, then reloads the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;
using static BriveVan._Componentes._Util;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Backup;
using BriveVan.Negocios.Backup.RUN_BACKUP;
using BriveVan.Objetos;
using BriveVan.Objetos.Backup;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;

namespace BriveVan._Painel_Controle.Backup
{
    public partial class frmConfiguracao_Backup : DevExpress.XtraBars.FluentDesignSystem.FluentDesignForm
    {
        /// <summary>
        /// Profile currently shown; null means the screen holds a new profile that has not been
        /// saved yet. Many methods branch on this null to choose between new-profile and
        /// existing-profile behaviour.
        /// </summary>
        clsBackup_Perfil                 myPerfil;
        /// <summary>
        /// Database list from the last Carregar_Bases call, with an extra boolean "Incluir" column
        /// that the grid edits and that Salvar and the file-name preview read.
        /// </summary>
        DataTable                        myBases;
        /// <summary>
        /// Bound to the destinations grid once, in Inicializar_Componentes. It is cleared and
        /// refilled rather than replaced, so the grid keeps the same data source.
        /// </summary>
        BindingList<clsBackup_Destino>   myDestinos          = new BindingList<clsBackup_Destino>();
        /// <summary>
        /// Saved destinations the user removed in this session. They are sent to
        /// Configuracao_Backup.Salvar as deletions; destinations that were never saved are simply
        /// dropped.
        /// </summary>
        List<clsBackup_Destino>          myDestinos_Removidos = new List<clsBackup_Destino>();
        /// <summary>
        /// Bound to the responsibles grid once, in Inicializar_Componentes. Like myDestinos, it is
        /// cleared and refilled in place.
        /// </summary>
        BindingList<clsBackup_Perfil_Responsavel> myResponsaveis = new BindingList<clsBackup_Perfil_Responsavel>();
        /// <summary>
        /// Maps profile ID to hours without a good backup, only for rows the listing flagged as
        /// late. Preencher_Tela uses it to extend the title.
        /// </summary>
        Dictionary<Int32, Int32>         myAtrasados         = new Dictionary<Int32, Int32>();

        /// <summary>
        /// Server name returned by the server check. Ajustar_Previa_Nome uses it to fill the
        /// file-name example.
        /// </summary>
        String myServidor = String.Empty;
        /// <summary>
        /// Default backup folder of the instance. It is offered as the prompt and as the initial
        /// working folder of a new profile.
        /// </summary>
        String myPasta_Padrao = String.Empty;

        /// <summary>
        /// True while Preencher_Tela writes into the controls, so the EditValueChanged handlers it
        /// triggers do not mark the profile as changed.
        /// </summary>
        Boolean myCarregando;
        /// <summary>
        /// Dirty flag. Marcar_Alterado sets it; Preencher_Tela and a successful save or delete
        /// clear it.
        /// </summary>
        Boolean myAlterado;

        public frmConfiguracao_Backup()
        {
            // Controls must exist before Inicializar_Componentes fills their items and hooks
            // events. The first Carregar_Perfis at the end needs both steps done.
            InitializeComponent();

            Inicializar_Componentes();

            accordionControl_Perfis.ElementClick += AccordionControl_Perfis_ElementClick;

            // New and Reload ask before dropping unsaved edits. Save and Delete do not need to,
            // since they act on the screen as it is.
            simpleButton_Novo.Click       += (s, e) => { if (Pode_Descartar()) Novo_Perfil(); };
            simpleButton_Salvar.Click     += (s, e) => Salvar();
            simpleButton_Excluir.Click    += (s, e) => Excluir();
            // Passes the current ID so the same profile is selected again after the reload.
            // Int32.MinValue makes Carregar_Perfis select the first profile instead.
            simpleButton_Recarregar.Click += (s, e) => { if (Pode_Descartar()) Carregar_Perfis(myPerfil == null ? Int32.MinValue : myPerfil.ID); };

            simpleButton_Destino_Adicionar.Click += (s, e) => Adicionar_Destino();
            simpleButton_Destino_Remover.Click   += (s, e) => Remover_Destino();
            simpleButton_Responsavel_Adicionar.Click += (s, e) => Adicionar_Responsaveis();
            simpleButton_Responsavel_Remover.Click   += (s, e) => Remover_Responsavel();

            simpleButton_Copiar_Linha.Click += (s, e) => Copiar_Linha_Comando(false);
            simpleButton_Copiar_Teste.Click += (s, e) => Copiar_Linha_Comando(true);

            // Moving between executions reloads the summary text and the file list for the newly
            // focused run.
            gridView_Execucoes.FocusedRowChanged += (s, e) => Mostrar_Execucao();
            // Closing is cancelled when there are unsaved edits and the user declines to discard
            // them.
            FormClosing += (s, e) => { if (!Pode_Descartar()) e.Cancel = true; };

            // Int32.MinValue requests no particular profile, so the first one is opened, or a
            // blank new profile when none exist.
            Carregar_Perfis(Int32.MinValue);
        }

        #region Inicializar_Componentes

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);

            // Item order must match clsBackup_Perfil.eSelecao_Bases numbering, because the code
            // casts between SelectedIndex and the enum in both directions. The same holds for the
            // compression, ZIP and e-mail combos below and their enums.
            comboBoxEdit_Selecao_Bases.Properties.Items.AddRange(new Object[]
            {
                "Só as bases marcadas",
                "Todas as bases, menos as desmarcadas"
            });

            comboBoxEdit_Compressao.Properties.Items.AddRange(new Object[]
            {
                "Padrão do servidor",
                "Ligada",
                "Desligada"
            });

            comboBoxEdit_Zip.Properties.Items.AddRange(new Object[]
            {
                "Sem ZIP",
                "Um ZIP por base",
                "Um ZIP único"
            });

            // Index 0 means no notice; Ajustar_Email and Salvar treat any index above 0 as sending
            // mail.
            comboBoxEdit_Email_Quando.Properties.Items.AddRange(new Object[]
            {
                "Não avisar",
                "Sempre",
                "Só com erro",
                "Com erro ou aviso"
            });

            // Only these fields stay editable in the two grids. Tipo in the destinations grid
            // stays read-only.
            gridView_Bases.CALTARIX_Definir_Campos_Editaveis("Incluir");
            gridView_Destinos.CALTARIX_Definir_Campos_Editaveis("Caminho", "Retencao_Dias", "Retencao_Minimo", "Ativo");

            // Bound once here; later loads change the lists' contents, not the binding.
            gridControl_Destinos.DataSource     = myDestinos;
            gridControl_Responsaveis.DataSource = myResponsaveis;

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                _ComboBoxEdit.Carregar_Email_Conta(objConexao, comboBoxEdit_Email_Conta);

                // Called with an empty @pasta. The first row of the result supplies the server
                // name and the instance's default backup folder.
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_RUN_BACKUP_Conferir_Servidor");
                objSP.Adicionar_Parametro("@pasta", SqlDbType.NVarChar, String.Empty, false);
                objConexao.Carregar_Stored_Procedure(objSP);

                DataRow dr = objSP.Retorno_DataSet.Tables[0].Rows[0];
                myServidor     = dr["servidor"].ToString();
                myPasta_Padrao = dr["pasta_backup_padrao"].ToString();

                // With a known default folder, the empty working-folder box shows it as a prompt,
                // and the tooltip names it as a folder the service account can already write to.
                if (!myPasta_Padrao.IsNullOrWhiteSpace())
                {
                    textEdit_Pasta_Trabalho.Properties.NullValuePrompt = myPasta_Padrao;
                    textEdit_Pasta_Trabalho.ToolTip = "Pasta local do servidor do SQL Server onde o arquivo de " +
                                                      "backup é gerado antes de ir para os destinos. A pasta padrão " +
                                                      "de backup desta instância é " + myPasta_Padrao + ": a conta do " +
                                                      "serviço do SQL Server já tem permissão de gravação nela.";
                }
                else
                {
                    textEdit_Pasta_Trabalho.ToolTip = "Pasta local do servidor do SQL Server onde o arquivo de " +
                                                      "backup é gerado antes de ir para os destinos. A conta do " +
                                                      "serviço do SQL Server precisa de permissão de gravação nela.";
                }
            }
            #region catch
            catch (Exception ex)
            {
                // A failure here is only reported. The form still opens, with an empty server name
                // and no default folder.
                Util.Erros.Processar_Erro(ex);
            }
            #endregion
            #region finally
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
            #endregion

            #region Eventos Alterado

            // Every editor whose change should mark the profile dirty. Controls left out of this
            // list would not trigger the discard prompt.
            BaseEdit[] objComAlteracao =
            {
                textEdit_Nome, toggleSwitch_Ativo, memoEdit_Descricao, comboBoxEdit_Selecao_Bases,
                textEdit_Pasta_Trabalho, spinEdit_Alerta_Horas, textEdit_Mascara, comboBoxEdit_Compressao,
                comboBoxEdit_Zip, spinEdit_Zip_Nivel, textEdit_Zip_Senha, checkEdit_Zip_Remover_Senha,
                checkEdit_Copy_Only, checkEdit_Checksum, checkEdit_Verificar, comboBoxEdit_Email_Quando,
                comboBoxEdit_Email_Conta, textEdit_Email_Para
            };

            foreach (BaseEdit objControle in objComAlteracao)
                objControle.EditValueChanged += (s, e) => Marcar_Alterado();

            // Grid cell edits also mark the profile dirty. Changes to the responsibles list are
            // marked by the add and remove methods instead.
            gridView_Bases.CellValueChanged     += (s, e) => Marcar_Alterado();
            gridView_Destinos.CellValueChanged  += (s, e) => Marcar_Alterado();

            #endregion

            simpleButton_Destino_Remoto.Click += (s, e) => Adicionar_Destino_Remoto();
            // A double click opens the remote settings dialog; Editar_Destino_Remoto ignores local
            // folder rows.
            gridView_Destinos.DoubleClick     += (s, e) => Editar_Destino_Remoto();

            #region Caminho só se edita na linha do destino local

            // Remote rows show a computed path in the Caminho column, so editing that cell is
            // blocked for every type other than Pasta.
            gridView_Destinos.ShowingEditor += (s, e) =>
            {
                clsBackup_Destino objRemoto = gridView_Destinos.GetFocusedRow() as clsBackup_Destino;

                if (objRemoto != null && objRemoto.Tipo != clsBackup_Destino.eTipo.Pasta &&
                    gridView_Destinos.FocusedColumn == gridColumn_Destino_Caminho)
                    e.Cancel = true;
            };

            // Replaces the Caminho text for remote rows with a label built from the stored
            // parameters. Local folder rows keep their own path.
            gridView_Destinos.CustomColumnDisplayText += (s, e) =>
            {
                // Ignores other columns and row indexes outside myDestinos, such as new-item rows.
                if (e.Column != gridColumn_Destino_Caminho || e.ListSourceRowIndex < 0 ||
                    e.ListSourceRowIndex >= myDestinos.Count)
                    return;

                clsBackup_Destino objRemoto = myDestinos[e.ListSourceRowIndex];

                if (objRemoto.Tipo == clsBackup_Destino.eTipo.Pasta)
                    return;

                clsBackup_Destino_Parametros objLido = clsBackup_Destino_Parametros.Ler(objRemoto.Parametros);
                // A path of "." is shown as no folder.
                String strPasta = objRemoto.Caminho == "." ? String.Empty : objRemoto.Caminho;

                // S3 example: host "h", bucket "b", path "/x/" gives "h/b/x", and path "." gives
                // "h/b/" trimmed to "h/b". Other remote types show "h:" followed by the path, or
                // "(pasta inicial)" when the path is empty.
                e.DisplayText = objRemoto.Tipo == clsBackup_Destino.eTipo.S3
                    ? (objLido.Host + "/" + objLido.Bucket + "/" + strPasta.Trim('/')).TrimEnd('/')
                    : objLido.Host + ":" + (strPasta.Length > 0 ? strPasta : "(pasta inicial)");
            };
            #endregion

            // These handlers keep hint texts, enabled states and the name preview in step with the
            // controls. Preencher_Tela also calls each of them after loading.
            comboBoxEdit_Selecao_Bases.EditValueChanged += (s, e) => Ajustar_Dica_Bases();
            comboBoxEdit_Zip.EditValueChanged           += (s, e) => Ajustar_Zip();
            checkEdit_Zip_Remover_Senha.EditValueChanged += (s, e) => Ajustar_Zip();
            comboBoxEdit_Email_Quando.EditValueChanged  += (s, e) => Ajustar_Email();
            textEdit_Mascara.EditValueChanged           += (s, e) => Ajustar_Previa_Nome();
            textEdit_Nome.EditValueChanged              += (s, e) => Ajustar_Previa_Nome();
        }

        #endregion

        #region Perfis

        /// <summary>
        /// Rebuilds the profile list from the database and opens the profile whose ID equals
        /// iSelecionar. It falls back to the first profile, or to a blank new profile when the list
        /// is empty.
        /// </summary>
        private void Carregar_Perfis(Int32 iSelecionar)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Stored_Procedure objSP = new Stored_Procedure("sp_frmConfiguracao_Backup_Listar_Perfis");
                objConexao.Carregar_Stored_Procedure(objSP);

                AccordionControlElement objItemSelecionar = null;
                AccordionControlElement objPrimeiroItem   = null;

                // The accordion's updates are held while the items are rebuilt. The late-profile
                // map is cleared at the same time, so it only reflects this listing.
                accordionControl_Perfis.BeginUpdate();
                accordionControlElement_Perfis.Elements.Clear();
                myAtrasados.Clear();

                foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    Int32  iID    = Convert.ToInt32(dr["bkpf_id"]);
                    String strNome = dr["bkpf_nome"].ToString();

                    // Inactive profiles stay in the list, with a suffix on their name.
                    if (!Convert.ToBoolean(dr["ativo"]))
                        strNome += " (inativo)";

                    AccordionControlElement objItem = new AccordionControlElement(ElementStyle.Item)
                    {
                        Text = strNome,
                        Tag  = iID
                    };

                    // Late profiles keep their hour count for the title and are drawn in the
                    // skin's critical colour.
                    if (Convert.ToBoolean(dr["atrasado"]))
                    {
                        myAtrasados[iID] = Convert.ToInt32(dr["horas_sem_backup"]);
                        objItem.Text += " (atrasado)";
                        objItem.Appearance.Normal.ForeColor = DXSkinColors.ForeColors.Critical;
                    }

                    accordionControlElement_Perfis.Elements.Add(objItem);

                    if (objPrimeiroItem == null)
                        objPrimeiroItem = objItem;

                    // When no ID matches, including Int32.MinValue, objItemSelecionar stays null
                    // and the first item is used.
                    if (iID == iSelecionar)
                        objItemSelecionar = objItem;
                }

                accordionControl_Perfis.EndUpdate();

                if (objItemSelecionar == null)
                    objItemSelecionar = objPrimeiroItem;

                // The connection is closed before opening a profile, because Abrir_Perfil and
                // Novo_Perfil open their own connections.
                objConexao.Fechar();
                Util.Trabalho.Descansar();

                if (objItemSelecionar == null)
                {
                    Novo_Perfil();
                }
                else
                {
                    // The item is selected in code, so the click handler and its discard check are
                    // not involved here.
                    accordionControl_Perfis.SelectedElement = objItemSelecionar;
                    Abrir_Perfil(Convert.ToInt32(objItemSelecionar.Tag));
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

                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Runs when a profile item in the side list is clicked; opens that profile after checking
        /// for unsaved edits.
        /// </summary>
        private void AccordionControl_Perfis_ElementClick(Object sender, ElementClickEventArgs e)
        {
            // The group header and untagged elements are not profiles.
            if (e.Element.Style == ElementStyle.Group || e.Element.Tag == null)
                return;

            Int32 iID = Convert.ToInt32(e.Element.Tag);

            // Clicking the profile already open does nothing, so no discard prompt is shown.
            if (myPerfil != null && myPerfil.ID == iID)
                return;

            if (!Pode_Descartar())
            {
                // The user kept the unsaved edits, so the click is marked handled and the current
                // profile stays on screen.
                e.Handled = true;
                return;
            }

            Abrir_Perfil(iID);
        }

        /// <summary>
        /// Loads one profile with its destinations, responsibles, bases and history, then shows it.
        /// If the profile no longer exists, only a warning is shown and the screen keeps what it
        /// had.
        /// </summary>
        private void Abrir_Perfil(Int32 iID)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsBackup_Perfil objPerfil = new clsBackup_Perfil(Util.Sessao.Sessao_Atual, objConexao);
                objPerfil.ID = iID;

                if (!objPerfil.Carregar())
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("O perfil não existe mais: foi excluído por outro usuário.", this);
                    return;
                }

                // myPerfil must be set before Carregar_Bases, which reads its Selecao_Bases to
                // decide how to mark the "Incluir" column.
                myPerfil = objPerfil;

                // Removals pending from the previous profile are dropped along with its
                // destinations.
                myDestinos_Removidos.Clear();
                myDestinos.Clear();

                foreach (clsBackup_Destino objDestino in objPerfil.Listar_Destinos())
                    myDestinos.Add(objDestino);

                myResponsaveis.Clear();

                foreach (clsBackup_Perfil_Responsavel objResponsavel in objPerfil.Listar_Responsaveis())
                    myResponsaveis.Add(objResponsavel);

                Carregar_Bases(objConexao, iID);
                Carregar_Historico(objConexao, iID);

                objConexao.Fechar();
                // The connection is closed first, because Preencher_Tela does no database work.
                Preencher_Tela();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Resets the screen to a blank profile. The full database list and an empty history are
        /// loaded, and nothing is written until Salvar.
        /// </summary>
        private void Novo_Perfil()
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Cleared before Carregar_Bases, so it takes the "only marked" path and marks only
                // rows whose incluida_lista is true.
                myPerfil = null;

                myDestinos_Removidos.Clear();
                myDestinos.Clear();
                myResponsaveis.Clear();

                Carregar_Bases(objConexao, Int32.MinValue);
                Carregar_Historico(objConexao, Int32.MinValue);

                objConexao.Fechar();

                // No item is highlighted while an unsaved profile is on screen.
                accordionControl_Perfis.SelectedElement = null;
                Preencher_Tela();
                textEdit_Nome.Focus();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Copies myPerfil, or the defaults of a new clsBackup_Perfil, into every control. It then
        /// refreshes the grids and the dependent hints, and leaves the dirty flag cleared.
        /// </summary>
        private void Preencher_Tela()
        {
            myCarregando = true;

            try
            {
                clsBackup_Perfil objPerfil = myPerfil ?? new clsBackup_Perfil(Util.Sessao.Sessao_Atual);

                labelControl_Titulo.Text = myPerfil == null ? "Novo perfil" : myPerfil.Nome;

                Int32 iHoras;
                // A late profile gets the time since its last good backup added to the title, in
                // the critical colour. Otherwise the colour is reset to the skin default.
                if (myPerfil != null && myAtrasados.TryGetValue(myPerfil.ID, out iHoras))
                {
                    labelControl_Titulo.Text += " - atrasado: sem backup bom há " + Formatar_Horas(iHoras);
                    labelControl_Titulo.Appearance.ForeColor = DXSkinColors.ForeColors.Critical;
                }
                else
                {
                    labelControl_Titulo.Appearance.ForeColor = System.Drawing.Color.Empty;
                }

                textEdit_Nome.Text             = objPerfil.Nome;
                toggleSwitch_Ativo.EditValue   = objPerfil.Ativo;
                memoEdit_Descricao.Text        = objPerfil.Descricao;

                // Casts the enum to an index; this relies on the combo item order set in
                // Inicializar_Componentes.
                comboBoxEdit_Selecao_Bases.SelectedIndex = (Int32)objPerfil.Selecao_Bases;

                // A new profile starts with the instance's default backup folder.
                textEdit_Pasta_Trabalho.Text = myPerfil == null ? myPasta_Padrao : objPerfil.Pasta_Trabalho;
                textEdit_Mascara.Text        = objPerfil.Mascara_Nome;

                comboBoxEdit_Compressao.SelectedIndex = (Int32)objPerfil.Compressao_Nativa;
                comboBoxEdit_Zip.SelectedIndex        = (Int32)objPerfil.Zip;
                spinEdit_Zip_Nivel.EditValue          = objPerfil.Zip_Nivel;
                // The stored ZIP password is never put back into the box. The label set by
                // Ajustar_Zip shows whether one exists, and an empty box on save keeps it.
                textEdit_Zip_Senha.Text               = String.Empty;
                checkEdit_Zip_Remover_Senha.Checked   = false;

                checkEdit_Copy_Only.Checked = objPerfil.Copy_Only;
                checkEdit_Checksum.Checked  = objPerfil.Checksum;
                checkEdit_Verificar.Checked = objPerfil.Verificar;

                spinEdit_Alerta_Horas.EditValue           = objPerfil.Alerta_Horas;
                comboBoxEdit_Email_Quando.SelectedIndex   = (Int32)objPerfil.Email_Quando;
                // Starts with no account. An existing profile's account is then found by matching
                // the key stored in each combo item against its ID.
                comboBoxEdit_Email_Conta.SelectedIndex    = -1;

                if (myPerfil != null && myPerfil.Email_Conta != null)
                {
                    for (Int32 i = 0; i < comboBoxEdit_Email_Conta.Properties.Items.Count; i++)
                    {
                        if (Dicionario.Pegar_Chave(comboBoxEdit_Email_Conta.Properties.Items[i]) == myPerfil.Email_Conta.ID)
                        {
                            comboBoxEdit_Email_Conta.SelectedIndex = i;
                            break;
                        }
                    }
                }

                textEdit_Email_Para.Text = objPerfil.Email_Para;

                if (myPerfil == null)
                {
                    // The key is generated when the profile is saved. Until then there is no
                    // command line to show or copy.
                    textEdit_Chave.Text            = "(gerada ao salvar)";
                    memoEdit_Linha_Comando.Text    = String.Empty;
                }
                else
                {
                    textEdit_Chave.Text            = myPerfil.Chave.ToString().ToLowerInvariant();
                    memoEdit_Linha_Comando.Text    = Configuracao_Backup.Linha_Comando(myPerfil.Chave, false);
                }

                simpleButton_Excluir.Enabled       = myPerfil != null;
                simpleButton_Copiar_Linha.Enabled  = myPerfil != null;
                simpleButton_Copiar_Teste.Enabled  = myPerfil != null;

                // The bound lists were refilled before this call, so the grids are told to redraw
                // them.
                gridControl_Destinos.RefreshDataSource();
                gridControl_Responsaveis.RefreshDataSource();

                Ajustar_Dica_Bases();
                Ajustar_Zip();
                Ajustar_Email();
                Ajustar_Previa_Nome();
            }
            finally
            {
                // In finally, so a failure while filling the controls does not leave later user
                // edits ignored.
                myCarregando = false;
            }

            // Cleared after the handlers have run, so loading never counts as an edit.
            myAlterado = false;
        }

        /// <summary>
        /// Formats an hour count for the late-profile title.
        /// </summary>
        private static String Formatar_Horas(Int32 iHoras)
        {
            // Up to 48 hours shows hours; above that it shows whole days by integer division. For
            // example, 48 gives "48 h", 49 gives "2 dias" and 71 still gives "2 dias".
            return iHoras <= 48 ? iHoras + " h" : (iHoras / 24) + " dias";
        }

        #endregion

        #region Bases

        private void Carregar_Bases(ConexaoSqlClient objConexao, Int32 iPerfil_ID)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_frmConfiguracao_Backup_Listar_Bases");

            if (iPerfil_ID != Int32.MinValue)
                objSP.Adicionar_Parametro("@bkpf_id", SqlDbType.Int, iPerfil_ID, false);

            objConexao.Carregar_Stored_Procedure(objSP);

            // The marking rule depends on the mode of the profile in myPerfil, so callers set
            // myPerfil before this call.
            Boolean bTodas = myPerfil != null && myPerfil.Selecao_Bases == clsBackup_Perfil.eSelecao_Bases.Todas_Menos_Excluidas;

            myBases = objSP.Retorno_DataSet.Tables[0];
            myBases.Columns.Add("Incluir", typeof(Boolean));

            foreach (DataRow dr in myBases.Rows)
            {
                // All-bases mode marks every existing, non-system base that is not on the
                // exclusion list. Marked-only mode follows the stored inclusion list.
                if (bTodas)
                    dr["Incluir"] = Convert.ToBoolean(dr["existe"]) && !Convert.ToBoolean(dr["sistema"]) && !Convert.ToBoolean(dr["excluida"]);
                else
                    dr["Incluir"] = Convert.ToBoolean(dr["incluida_lista"]);
            }

            // AcceptChanges makes the computed marks the table's baseline before the grid is
            // bound.
            myBases.AcceptChanges();
            gridControl_Bases.DataSource = myBases;
        }
        #endregion

        #region Histórico

        /// <summary>
        /// Clears the run details and loads the execution list for one profile. A new profile,
        /// marked by Int32.MinValue, just gets an empty history.
        /// </summary>
        private void Carregar_Historico(ConexaoSqlClient objConexao, Int32 iPerfil_ID)
        {
            gridControl_Arquivos.DataSource = null;
            memoEdit_Resumo.Text            = String.Empty;

            if (iPerfil_ID == Int32.MinValue)
            {
                gridControl_Execucoes.DataSource = null;
                return;
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_frmConfiguracao_Backup_Listar_Execucoes");
            objSP.Adicionar_Parametro("@bkpf_id", SqlDbType.Int, iPerfil_ID, false);
            objConexao.Carregar_Stored_Procedure(objSP);

            gridControl_Execucoes.DataSource = objSP.Retorno_DataSet.Tables[0];

            // Called directly so the summary and file list match the focused row of the list just
            // loaded.
            Mostrar_Execucao();
        }

        /// <summary>
        /// Shows the focused execution's info text, or its error when there is no info, and loads
        /// its files with a separate connection. It is also run from FocusedRowChanged, where no
        /// connection is available.
        /// </summary>
        private void Mostrar_Execucao()
        {
            // A negative handle means no data row is focused, for example when the list is empty,
            // so the details are cleared.
            if (gridView_Execucoes.FocusedRowHandle < 0)
            {
                memoEdit_Resumo.Text = String.Empty;
                gridControl_Arquivos.DataSource = null;
                return;
            }

            String strErro = Convert.ToString(gridView_Execucoes.GetFocusedRowCellValue("bkex_erro"));
            String strInfo = Convert.ToString(gridView_Execucoes.GetFocusedRowCellValue("bkex_info"));
            memoEdit_Resumo.Text = !strInfo.IsNullOrWhiteSpace() ? strInfo : strErro;

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Stored_Procedure objSP = new Stored_Procedure("sp_frmConfiguracao_Backup_Listar_Arquivos");
                objSP.Adicionar_Parametro("@bkex_id", SqlDbType.Int, Convert.ToInt32(gridView_Execucoes.GetFocusedRowCellValue("bkex_id")), false);
                objConexao.Carregar_Stored_Procedure(objSP);

                gridControl_Arquivos.DataSource = objSP.Retorno_DataSet.Tables[0];
            }
            #region catch
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            #endregion
            #region finally
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
            #endregion
        }

        #endregion

        #region Destinos e responsáveis

        /// <summary>
        /// Adds a local folder destination with a 7-day, minimum-3 retention and opens the path
        /// cell for typing.
        /// </summary>
        private void Adicionar_Destino()
        {
            clsBackup_Destino objDestino = new clsBackup_Destino(Util.Sessao.Sessao_Atual);
            objDestino.Tipo              = clsBackup_Destino.eTipo.Pasta;
            objDestino.Ativo             = true;
            objDestino.Retencao_Dias     = 7;
            objDestino.Retencao_Minimo   = 3;

            myDestinos.Add(objDestino);
            Marcar_Alterado();

            // Focuses the row just added at the end of the list so the editor opens on its path.
            gridView_Destinos.FocusedRowHandle = gridView_Destinos.GetRowHandle(myDestinos.Count - 1);
            gridView_Destinos.FocusedColumn    = gridColumn_Destino_Caminho;
            gridView_Destinos.ShowEditor();
        }

        /// <summary>
        /// Starts a remote destination with FTP and the same retention defaults. It is added only
        /// if the user confirms the remote settings dialog.
        /// </summary>
        private void Adicionar_Destino_Remoto()
        {
            clsBackup_Destino objDestino = new clsBackup_Destino(Util.Sessao.Sessao_Atual);
            objDestino.Tipo            = clsBackup_Destino.eTipo.FTP;
            objDestino.Ativo           = true;
            objDestino.Retencao_Dias   = 7;
            objDestino.Retencao_Minimo = 3;

            if (!frmBackup_Destino_Remoto.Editar(this, objDestino))
                return;

            myDestinos.Add(objDestino);
            Marcar_Alterado();

            gridView_Destinos.FocusedRowHandle = gridView_Destinos.GetRowHandle(myDestinos.Count - 1);
        }

        /// <summary>
        /// Opens the remote settings dialog for the focused row. When the dialog is confirmed, the
        /// grid is redrawn so the computed path label shows the new values.
        /// </summary>
        private void Editar_Destino_Remoto()
        {
            clsBackup_Destino objDestino = gridView_Destinos.GetFocusedRow() as clsBackup_Destino;

            if (objDestino == null || objDestino.Tipo == clsBackup_Destino.eTipo.Pasta)
                return;

            if (!frmBackup_Destino_Remoto.Editar(this, objDestino))
                return;

            gridControl_Destinos.RefreshDataSource();
            Marcar_Alterado();
        }

        /// <summary>
        /// Removes the focused destination from the list. Only a destination that has been saved is
        /// kept for deletion.
        /// </summary>
        private void Remover_Destino()
        {
            clsBackup_Destino objDestino = gridView_Destinos.GetFocusedRow() as clsBackup_Destino;

            if (objDestino == null)
                return;

            // Int32.MinValue marks a destination that was never saved, so there is nothing to
            // delete for it.
            if (objDestino.ID != Int32.MinValue)
                myDestinos_Removidos.Add(objDestino);

            myDestinos.Remove(objDestino);
            Marcar_Alterado();
        }

        /// <summary>
        /// Lets the user pick employees and adds each new one as a responsible. Names already in
        /// the list are skipped, and people with no business e-mail are left out and reported
        /// afterwards.
        /// </summary>
        private void Adicionar_Responsaveis()
        {
            if (!new CALTARIXFormularios().CALTARIX_Exibir_Buscar_Funcionarios(out List<clsFuncionario> objFuncionarios, true))
                return;

            List<String> objSemEmail = new List<String>();

            ConexaoSqlClient objConexao = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                foreach (clsFuncionario objEscolhido in objFuncionarios)
                {
                    // Duplicates are detected by the trimmed collaborator ID, so one person cannot
                    // be added twice.
                    if (myResponsaveis.Any(r => r.Colaborador_ID.Trim() == objEscolhido.ID.Trim()))
                        continue;

                    // Each chosen employee is loaded again from the database to get the current
                    // name, e-mail and inactive flag. Employees that fail to load are skipped
                    // silently.
                    clsFuncionario objFuncionario = new clsFuncionario(Util.Sessao.Sessao_Atual, objConexao);
                    objFuncionario.ID = objEscolhido.ID;

                    if (!objFuncionario.Carregar())
                        continue;

                    if (objFuncionario.Email_Comercial.IsNullOrWhiteSpace())
                    {
                        objSemEmail.Add(objFuncionario.Nome);
                        continue;
                    }

                    myResponsaveis.Add(new clsBackup_Perfil_Responsavel(Util.Sessao.Sessao_Atual)
                    {
                        Colaborador_ID    = objFuncionario.ID,
                        Colaborador_Nome  = objFuncionario.Nome,
                        Email_Comercial   = objFuncionario.Email_Comercial.Trim(),
                        Inativo           = objFuncionario.Inativo
                    });

                    // The profile is marked changed only when someone is actually added.
                    Marcar_Alterado();
                }

                objConexao.Fechar();
            }
            #region catch
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            #endregion
            #region finally
            finally
            {
                Util.Trabalho.Descansar();

                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
            #endregion

            // Refreshed after the finally block, so any rows added before an error are still
            // drawn.
            gridControl_Responsaveis.RefreshDataSource();

            if (objSemEmail.Count > 0)
                Util.Mensagem.Exibir_Aviso("Sem e-mail comercial no cadastro de colaboradores, não entraram " +
                                           "como responsáveis: " + String.Join(", ", objSemEmail) + ".", this);
        }

        /// <summary>
        /// Removes the focused responsible from the list. Whether it was saved before is not
        /// tracked here.
        /// </summary>
        private void Remover_Responsavel()
        {
            clsBackup_Perfil_Responsavel objResponsavel = gridView_Responsaveis.GetFocusedRow() as clsBackup_Perfil_Responsavel;

            if (objResponsavel == null)
                return;

            myResponsaveis.Remove(objResponsavel);
            Marcar_Alterado();
        }
        #endregion

        #region Telas sensíveis ao que está na tela

        /// <summary>
        /// Entry point for every edit notification. It is ignored while Preencher_Tela is loading
        /// values.
        /// </summary>
        private void Marcar_Alterado()
        {
            if (!myCarregando)
                myAlterado = true;
        }

        private void Ajustar_Dica_Bases()
        {
            // Compares the index with the enum value, so the hint follows the same item order as
            // Salvar's cast.
            if (comboBoxEdit_Selecao_Bases.SelectedIndex == (Int32)clsBackup_Perfil.eSelecao_Bases.Todas_Menos_Excluidas)
                labelControl_Bases_Dica.Text = "Todas as bases de usuário da instância entram no backup, menos as " +
                                               "desmarcadas. Base nova entra sozinha. As bases de sistema (master, " +
                                               "model, msdb) não entram neste modo.";
            else
                labelControl_Bases_Dica.Text = "Só as bases marcadas entram no backup. Base nova na instância não " +
                                               "entra sozinha: é preciso marcá-la aqui.";
        }

        /// <summary>
        /// Enables the ZIP options to match the chosen mode and the state of the saved password,
        /// and sets the password status label.
        /// </summary>
        private void Ajustar_Zip()
        {
            // Index 0 is "Sem ZIP"; any other choice produces a ZIP.
            Boolean bComZip  = comboBoxEdit_Zip.SelectedIndex > 0;
            // Only a saved profile can have a stored password; a new profile always counts as
            // having none.
            Boolean bComSenha = myPerfil != null && myPerfil.Zip_Senha_Definida;

            spinEdit_Zip_Nivel.Enabled            = bComZip;
            checkEdit_Zip_Remover_Senha.Enabled   = bComZip && bComSenha;
            // The password box is disabled while removal is checked, so a new password cannot be
            // typed at the same time.
            textEdit_Zip_Senha.Enabled            = bComZip && !checkEdit_Zip_Remover_Senha.Checked;

            if (!bComSenha)
                labelControl_Zip_Senha_Situacao.Text = "sem senha";
            else if (checkEdit_Zip_Remover_Senha.Checked)
                labelControl_Zip_Senha_Situacao.Text = "será removida";
            else
                labelControl_Zip_Senha_Situacao.Text = "senha definida";
        }

        /// <summary>
        /// The account and recipient fields are enabled only when some notice is chosen (index
        /// above 0).
        /// </summary>
        private void Ajustar_Email()
        {
            Boolean bEnviar = comboBoxEdit_Email_Quando.SelectedIndex > 0;

            comboBoxEdit_Email_Conta.Enabled = bEnviar;
            textEdit_Email_Para.Enabled      = bEnviar;
        }

        /// <summary>
        /// Shows an example file name for the current mask, or a warning when the mask has no date
        /// marker.
        /// </summary>
        private void Ajustar_Previa_Nome()
        {
            String strMascara = textEdit_Mascara.Text;

            // Looks for "{DATA" ignoring case, which also accepts forms such as
            // {DATA:yyyyMMdd_HHmmss}.
            if (strMascara.IndexOf("{DATA", StringComparison.OrdinalIgnoreCase) < 0)
            {
                labelControl_Mascara_Previa.Text = "O nome precisa ter a data ({DATA}); sem ela, cada backup " +
                                                   "sobrescreveria o anterior.";
                return;
            }

            // The example uses the first marked base, or the literal "BASE" when none is marked or
            // the list is not loaded yet.
            String strBase = "BASE";

            if (myBases != null)
            {
                DataRow drBase = myBases.Rows.Cast<DataRow>()
                                         .FirstOrDefault(r => r["Incluir"] != DBNull.Value && Convert.ToBoolean(r["Incluir"]));

                if (drBase != null)
                    strBase = drBase["base"].ToString();
            }

            // Built as a FULL backup at the current time, with the profile name from the screen
            // and the server name read at startup.
            String strExemplo = clsRUN_BACKUP.Montar_Nome_Arquivo(strMascara, strBase, textEdit_Nome.Text.Trim(), myServidor, "FULL", DateTime.Now);

            labelControl_Mascara_Previa.Text = "Exemplo: " + strExemplo + ".bak   Marcadores: {BASE} {PERFIL} " +
                                               "{SERVIDOR} {TIPO} {DATA} {DATA:yyyyMMdd_HHmmss}";
        }
        #endregion

        #region Gravar e excluir

        /// <summary>
        /// Checks the screen, builds a new profile object from the controls and saves it with its
        /// lists through Configuracao_Backup.Salvar. On success the list is reloaded with this
        /// profile selected.
        /// </summary>
        private void Salvar()
        {
            // Closing the editors commits any cell still being typed, so the last edit in either
            // grid reaches the data.
            gridView_Bases.CloseEditor();
            gridView_Bases.UpdateCurrentRow();
            gridView_Destinos.CloseEditor();
            gridView_Destinos.UpdateCurrentRow();

            clsBackup_Perfil.eSelecao_Bases eSelecao = (clsBackup_Perfil.eSelecao_Bases)comboBoxEdit_Selecao_Bases.SelectedIndex;

            List<String> objIncluidas  = new List<String>();
            List<String> objExcluidas  = new List<String>();
            List<String> objSistema    = new List<String>();

            // Sorts the bases for saving. A marked base goes to the inclusions, and also to a
            // system list if it is a system base. An unmarked base that exists and is not a system
            // base goes to the exclusions.
            foreach (DataRow dr in myBases.Rows)
            {
                Boolean bIncluir = dr["Incluir"] != DBNull.Value && Convert.ToBoolean(dr["Incluir"]);
                String  strBase  = dr["base"].ToString();

                if (bIncluir)
                {
                    objIncluidas.Add(strBase);

                    if (Convert.ToBoolean(dr["sistema"]))
                        objSistema.Add(strBase);
                }
                else if (Convert.ToBoolean(dr["existe"]) && !Convert.ToBoolean(dr["sistema"]))
                {
                    objExcluidas.Add(strBase);
                }
            }

            // In all-bases mode, a marked system base stops the save with a warning. Nothing has
            // been written at that point.
            if (eSelecao == clsBackup_Perfil.eSelecao_Bases.Todas_Menos_Excluidas && objSistema.Count > 0)
            {
                Util.Mensagem.Exibir_Aviso("No modo \"todas as bases\", as bases de sistema não entram no " +
                                           "backup (" + String.Join(", ", objSistema) + "). Desmarque-as ou " +
                                           "use \"Só as bases marcadas\".", this);
                return;
            }

            // Sending notices needs an account; saving is refused until one is chosen or notices
            // are turned off.
            if (comboBoxEdit_Email_Quando.SelectedIndex > 0 && comboBoxEdit_Email_Conta.SelectedIndex < 0)
            {
                Util.Mensagem.Exibir_Aviso("Escolha a conta de e-mail do aviso, ou mude para \"Não avisar\".", this);
                return;
            }

            ConexaoSqlClient objConexao = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // A fresh object is filled from the controls rather than changing myPerfil, so a
                // failed save leaves the loaded profile untouched. Copying the ID makes it an
                // update of the existing profile.
                clsBackup_Perfil objPerfil = new clsBackup_Perfil(Util.Sessao.Sessao_Atual, objConexao);

                if (myPerfil != null)
                    objPerfil.ID = myPerfil.ID;

                objPerfil.Nome         = textEdit_Nome.Text.Trim();
                objPerfil.Ativo        = Convert.ToBoolean(toggleSwitch_Ativo.EditValue);
                objPerfil.Descricao    = memoEdit_Descricao.Text.Trim();
                objPerfil.Selecao_Bases = eSelecao;

                objPerfil.Pasta_Trabalho  = textEdit_Pasta_Trabalho.Text.Trim();
                objPerfil.Mascara_Nome    = textEdit_Mascara.Text.Trim();
                objPerfil.Copy_Only       = checkEdit_Copy_Only.Checked;
                objPerfil.Checksum        = checkEdit_Checksum.Checked;
                objPerfil.Verificar       = checkEdit_Verificar.Checked;

                objPerfil.Alerta_Horas        = Convert.ToInt32(spinEdit_Alerta_Horas.EditValue);
                objPerfil.Compressao_Nativa   = (clsBackup_Perfil.eCompressao_Nativa)comboBoxEdit_Compressao.SelectedIndex;
                objPerfil.Zip                 = (clsBackup_Perfil.eZip)comboBoxEdit_Zip.SelectedIndex;
                objPerfil.Zip_Nivel           = Convert.ToInt32(spinEdit_Zip_Nivel.EditValue);

                // Password rule: removal writes an empty string, and a typed value replaces the
                // password. An empty box keeps the stored one, and a new profile with an empty box
                // keeps the new object's default.
                if (checkEdit_Zip_Remover_Senha.Checked)
                    objPerfil.Zip_Senha = String.Empty;
                else if (textEdit_Zip_Senha.Text.Length > 0)
                    objPerfil.Zip_Senha = textEdit_Zip_Senha.Text;
                else if (myPerfil != null && myPerfil.Zip_Senha_Definida)
                    objPerfil.Zip_Senha = myPerfil.Zip_Senha;

                objPerfil.Email_Quando = (clsBackup_Perfil.eEmail_Quando)comboBoxEdit_Email_Quando.SelectedIndex;
                objPerfil.Email_Para   = textEdit_Email_Para.Text.Trim();

                if (comboBoxEdit_Email_Conta.SelectedIndex >= 0)
                {
                    // Only the ID of the chosen account is set on the object given to the profile.
                    clsEmail_Conta objContaEmail = new clsEmail_Conta(Util.Sessao.Sessao_Atual, objConexao);
                    objContaEmail.ID       = Dicionario.Pegar_Chave(comboBoxEdit_Email_Conta.Properties.Items[comboBoxEdit_Email_Conta.SelectedIndex]);
                    objPerfil.Email_Conta  = objContaEmail;
                }

                List<clsBackup_Destino> objDestinos        = myDestinos.Select(d => Copiar_Destino(d, objConexao)).ToList();
                List<clsBackup_Destino> objDestinosRemover  = myDestinos_Removidos.Select(d => Copiar_Destino(d, objConexao)).ToList();

                // Errors come back as a returned Exception, not as a throw. A non-null value stops
                // here with the screen and dirty flag unchanged.
                Exception objErro = Configuracao_Backup.Salvar(objPerfil, objIncluidas, objExcluidas, objDestinos,
                                                               objDestinosRemover, myResponsaveis.ToList(), objConexao);
                objConexao.Fechar();

                if (objErro != null)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro_Flyout(objErro, this);
                    return;
                }

                myAlterado = false;
                Util.Trabalho.Descansar();
                // Reselects the saved profile by its ID. If the ID were still Int32.MinValue, the
                // first profile would be opened instead.
                Carregar_Perfis(objPerfil.ID);
            }
            #region catch
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro_Flyout(ex, this);
            }
            #endregion
            #region finally
            finally
            {
                Util.Trabalho.Descansar();

                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
            #endregion
        }

        /// <summary>O destino da tela não traz a conexão: copia para um destino ligado à conexão usada para gravar.</summary>
        private static clsBackup_Destino Copiar_Destino(clsBackup_Destino objOrigem, ConexaoSqlClient objConexao)
        {
            // Every field is copied onto a destination tied to the saving connection. The trimmed
            // path turns a null Caminho into an empty string.
            clsBackup_Destino objCopia = new clsBackup_Destino(Util.Sessao.Sessao_Atual, objConexao);
            objCopia.ID             = objOrigem.ID;
            objCopia.Perfil_ID      = objOrigem.Perfil_ID;
            objCopia.Tipo           = objOrigem.Tipo;
            objCopia.Ordem          = objOrigem.Ordem;
            objCopia.Ativo          = objOrigem.Ativo;
            objCopia.Caminho        = (objOrigem.Caminho ?? String.Empty).Trim();
            objCopia.Retencao_Dias  = objOrigem.Retencao_Dias;
            objCopia.Retencao_Minimo = objOrigem.Retencao_Minimo;
            objCopia.Parametros     = objOrigem.Parametros;

            // The password is copied only when one is defined on the original.
            if (objOrigem.Senha_Definida)
                objCopia.Senha = objOrigem.Senha;

            return objCopia;
        }

        /// <summary>
        /// Deletes the open profile after a confirmation. Errors from Configuracao_Backup.Excluir
        /// come back as a returned exception and are shown without reloading.
        /// </summary>
        private void Excluir()
        {
            if (myPerfil == null)
                return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Excluir o perfil de backup \"" + myPerfil.Nome + "\"? A " +
                                                      "tarefa agendada que usa a chave dele passa a falhar. Perfil " +
                                                      "que já foi executado não é excluído: inative-o.", this) != DialogResult.Yes)
                return;

            ConexaoSqlClient objConexao = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Exception objErro = Configuracao_Backup.Excluir(myPerfil.ID, objConexao);
                objConexao.Fechar();

                if (objErro != null)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro_Flyout(objErro, this);
                    return;
                }

                myAlterado = false;
                Util.Trabalho.Descansar();
                // With the profile gone, the reload opens the first remaining profile, or a blank
                // new one when none remain.
                Carregar_Perfis(Int32.MinValue);
            }
            #region catch
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro_Flyout(ex, this);
            }
            #endregion
            #region finally
            finally
            {
                Util.Trabalho.Descansar();

                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
            #endregion
        }

        /// <summary>
        /// Puts the server command line for the profile's key on the clipboard; bTeste chooses the
        /// test variant. A new profile has no key, so nothing happens.
        /// </summary>
        private void Copiar_Linha_Comando(Boolean bTeste)
        {
            if (myPerfil == null)
                return;

            Clipboard.SetText(Configuracao_Backup.Linha_Comando(myPerfil.Chave, bTeste));
            Util.Mensagem.Exibir_Informacao(bTeste
                ? "Linha de teste copiada. Troque o arquivo do token e o PIN e rode no servidor do SQL: ela só " +
                  "confere a configuração, sem fazer backup."
                : "Linha de comando copiada. Troque o arquivo do token e o PIN e use como argumentos do " +
                  "CaltaTo.exe na tarefa agendada do servidor do SQL.", this);
        }

        /// <summary>
        /// Returns true when there is nothing to lose, or when the user agrees to discard the
        /// unsaved edits.
        /// </summary>
        private Boolean Pode_Descartar()
        {
            if (!myAlterado)
                return true;

            return Util.Mensagem.Exibir_Pergunta_Sim_Nao("Há alterações não salvas neste perfil. Descartar?", this) == DialogResult.Yes;
        }
        #endregion
    }
}
