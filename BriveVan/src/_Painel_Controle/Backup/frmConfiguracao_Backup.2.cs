/*
 * Backs a screen that lists backup profiles in a side accordion, edits one profile at a time and
 * shows that profile's run history. Picking a profile runs Abrir_Perfil, or Novo_Perfil for a
 * blank one. Either path refills the shared myBases table and the myDestinos and myResponsaveis
 * lists. Preencher_Tela then copies the profile into the editors while myCarregando is set, so
 * their change handlers do not mark the form dirty. Later edits go through Marcar_Alterado, and
 * Pode_Descartar asks before anything that would drop them. Salvar validates the form, builds a
 * fresh profile and copies of the destinations, hands them to Configuracao_Backup.Salvar and
 * reloads the list.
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
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars.FluentDesignSystem;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Objetos;
using BriveVan.Objetos.Backup;

namespace BriveVan._Painel_Controle.Backup
{
    public partial class frmConfiguracao_Backup : FluentDesignForm
    {
        /// <summary>
        /// Controls that InitializeComponent creates and arranges. It assigns these fields without
        /// declaring them, so a control added to the layout must also get a field here.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton     simpleButton_Novo;
        private DevExpress.XtraEditors.SimpleButton     simpleButton_Salvar;
        private DevExpress.XtraEditors.SimpleButton     simpleButton_Excluir;
        private DevExpress.XtraEditors.SimpleButton     simpleButton_Recarregar;
        private DevExpress.XtraEditors.LabelControl     labelControl_Titulo;
        private DevExpress.XtraEditors.PanelControl     panelControl_Topo;
        private DevExpress.XtraEditors.LabelControl     labelControl_Nome;
        private DevExpress.XtraEditors.TextEdit         textEdit_Nome;
        private DevExpress.XtraEditors.ToggleSwitch     toggleSwitch_Ativo;
        private DevExpress.XtraEditors.LabelControl     labelControl_Descricao;
        private DevExpress.XtraEditors.MemoEdit         memoEdit_Descricao;
        private DevExpress.XtraEditors.LabelControl     labelControl_Alerta_Horas;
        private DevExpress.XtraEditors.SpinEdit         spinEdit_Alerta_Horas;
        private DevExpress.XtraEditors.LabelControl     labelControl_Alerta_Horas_Dica;
        private DevExpress.XtraEditors.GroupControl     groupControl_Perfil;
        private DevExpress.XtraEditors.LabelControl     labelControl_Selecao_Bases;
        private DevExpress.XtraEditors.ComboBoxEdit     comboBoxEdit_Selecao_Bases;
        private DevExpress.XtraEditors.LabelControl     labelControl_Bases_Dica;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_Incluir;
        private DevExpress.XtraGrid.GridControl         gridControl_Bases;
        private GridView                                gridView_Bases;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Base_Incluir;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Base_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Base_Estado;
        private DevExpress.XtraEditors.GroupControl     groupControl_Bases;
        private DevExpress.XtraEditors.LabelControl     labelControl_Destinos_Dica;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit_Dias;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit_Minimo;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_Destino_Ativo;
        private DevExpress.XtraGrid.GridControl         gridControl_Destinos;
        private GridView                                gridView_Destinos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Destino_Caminho;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Destino_Dias;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Destino_Minimo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Destino_Ativo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Destino_Tipo;
        private DevExpress.XtraEditors.SimpleButton     simpleButton_Destino_Adicionar;
        private DevExpress.XtraEditors.SimpleButton     simpleButton_Destino_Remoto;
        private DevExpress.XtraEditors.SimpleButton     simpleButton_Destino_Remover;
        private DevExpress.XtraEditors.GroupControl     groupControl_Destinos;
        private DevExpress.XtraEditors.GroupControl     groupControl_Responsaveis;
        private DevExpress.XtraEditors.LabelControl     labelControl_Responsaveis_Dica;
        private DevExpress.XtraGrid.GridControl         gridControl_Responsaveis;
        private GridView                                gridView_Responsaveis;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Responsavel_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Responsavel_Email;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Responsavel_Usuario;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_Responsavel_Usuario;
        private DevExpress.XtraEditors.SimpleButton     simpleButton_Responsavel_Adicionar;
        private DevExpress.XtraEditors.SimpleButton     simpleButton_Responsavel_Remover;
        private DevExpress.XtraEditors.LabelControl     labelControl_Pasta_Trabalho;
        private DevExpress.XtraEditors.TextEdit         textEdit_Pasta_Trabalho;
        private DevExpress.XtraEditors.LabelControl     labelControl_Mascara;
        private DevExpress.XtraEditors.TextEdit         textEdit_Mascara;
        private DevExpress.XtraEditors.LabelControl     labelControl_Mascara_Previa;
        private DevExpress.XtraEditors.LabelControl     labelControl_Compressao;
        private DevExpress.XtraEditors.ComboBoxEdit     comboBoxEdit_Compressao;
        private DevExpress.XtraEditors.LabelControl     labelControl_Zip;
        private DevExpress.XtraEditors.ComboBoxEdit     comboBoxEdit_Zip;
        private DevExpress.XtraEditors.LabelControl     labelControl_Zip_Nivel;
        private DevExpress.XtraEditors.SpinEdit         spinEdit_Zip_Nivel;
        private DevExpress.XtraEditors.LabelControl     labelControl_Zip_Senha;
        private DevExpress.XtraEditors.TextEdit         textEdit_Zip_Senha;
        private DevExpress.XtraEditors.LabelControl     labelControl_Zip_Senha_Situacao;
        private DevExpress.XtraEditors.CheckEdit        checkEdit_Zip_Remover_Senha;
        private DevExpress.XtraEditors.CheckEdit        checkEdit_Copy_Only;
        private DevExpress.XtraEditors.CheckEdit        checkEdit_Checksum;
        private DevExpress.XtraEditors.CheckEdit        checkEdit_Verificar;
        private DevExpress.XtraEditors.GroupControl     groupControl_Arquivo;
        private DevExpress.XtraEditors.LabelControl     labelControl_Email_Quando;
        private DevExpress.XtraEditors.ComboBoxEdit     comboBoxEdit_Email_Quando;
        private DevExpress.XtraEditors.LabelControl     labelControl_Email_Pendente;
        private DevExpress.XtraEditors.LabelControl     labelControl_Email_Conta;
        private DevExpress.XtraEditors.ComboBoxEdit     comboBoxEdit_Email_Conta;
        private DevExpress.XtraEditors.LabelControl     labelControl_Email_Para;
        private DevExpress.XtraEditors.TextEdit         textEdit_Email_Para;
        private DevExpress.XtraEditors.GroupControl     groupControl_Aviso;
        private DevExpress.XtraEditors.LabelControl     labelControl_Servidor_Dica;
        private DevExpress.XtraEditors.LabelControl     labelControl_Chave;
        private DevExpress.XtraEditors.TextEdit         textEdit_Chave;
        private DevExpress.XtraEditors.MemoEdit         memoEdit_Linha_Comando;
        private DevExpress.XtraEditors.SimpleButton     simpleButton_Copiar_Linha;
        private DevExpress.XtraEditors.SimpleButton     simpleButton_Copiar_Teste;
        private DevExpress.XtraEditors.GroupControl     groupControl_Servidor;
        private DevExpress.XtraGrid.GridControl         gridControl_Execucoes;
        private GridView                                gridView_Execucoes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Exec_Inicio;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Exec_Tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Exec_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Exec_Duracao;
        private DevExpress.XtraEditors.MemoEdit         memoEdit_Resumo;
        private DevExpress.XtraGrid.GridControl         gridControl_Arquivos;
        private GridView                                gridView_Arquivos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Arq_Base;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Arq_Local;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Arq_Caminho;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Arq_Tamanho;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Arq_Duracao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Arq_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Arq_Apagado;
        private DevExpress.XtraEditors.GroupControl     groupControl_Historico;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl_Perfil;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Principal;
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer fluentDesignFormContainer1;
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl_Perfis;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Perfis;
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl fluentDesignFormControl1;
        private DevExpress.XtraBars.FluentDesignSystem.FluentFormDefaultManager fluentFormDefaultManager1;

        /// <summary>
        /// Profile last loaded from the database. Null means the screen holds a new, unsaved
        /// profile; Preencher_Tela, Carregar_Bases, Ajustar_Zip, Salvar, Excluir and the copy
        /// buttons all branch on that.
        /// </summary>
        private clsBackup_Perfil                     myPerfil          = null;
        /// <summary>
        /// Result of the list-bases procedure, plus an added boolean Incluir column that
        /// gridView_Bases edits. Null until the first Carregar_Bases, which Ajustar_Previa_Nome
        /// allows for.
        /// </summary>
        private DataTable                            myBases           = null;
        /// <summary>
        /// Bound once to gridControl_Destinos, so grid edits write straight into these objects.
        /// Loads clear and refill this same instance and never replace it, which keeps the binding
        /// intact.
        /// </summary>
        private BindingList<clsBackup_Destino>       myDestinos        = new BindingList<clsBackup_Destino>();
        /// <summary>
        /// Destinations that had been stored before (ID other than int.MinValue) and that the user
        /// removed. Passed to Configuracao_Backup.Salvar as a separate list, and cleared whenever
        /// another profile or a blank one is loaded.
        /// </summary>
        private List<clsBackup_Destino>              myDestinos_Removidos = new List<clsBackup_Destino>();
        /// <summary>
        /// Bound once to gridControl_Responsaveis. The whole list is sent on save, so removals need
        /// no separate tracking.
        /// </summary>
        private BindingList<clsBackup_Perfil_Responsavel> myResponsaveis = new BindingList<clsBackup_Perfil_Responsavel>();
        /// <summary>
        /// True only while Preencher_Tela fills the editors. During that time Marcar_Alterado
        /// ignores the change events that filling raises.
        /// </summary>
        private bool                                 myCarregando      = false;
        /// <summary>
        /// Unsaved-edit flag read by Pode_Descartar. Cleared after a fill, a successful save and a
        /// successful delete.
        /// </summary>
        private bool                                 myAlterado        = false;
        /// <summary>
        /// Profile ID mapped to hours without a good backup, for profiles the list procedure flags
        /// as late. Rebuilt on each Carregar_Perfis and read by Preencher_Tela for the title.
        /// </summary>
        private Dictionary<int, int>                 myAtrasados       = new Dictionary<int, int>();
        /// <summary>
        /// Server name returned by the server-check procedure. Used only in the file-name preview.
        /// </summary>
        private string                               myServidor        = string.Empty;
        /// <summary>
        /// The instance's default backup folder. Shown as the prompt of the working-folder box and
        /// prefilled into new profiles. Stays empty if the server query fails.
        /// </summary>
        private string                               myPasta_Padrao    = string.Empty;

        /// <summary>
        /// Builds the designer layout first, because Inicializar_Componentes fills, binds and
        /// subscribes to those controls. The buttons are wired next, and the last step loads the
        /// profile list.
        /// </summary>
        public frmConfiguracao_Backup()
        {
            InitializeComponent();
            Inicializar_Componentes();

            accordionControl_Perfis.ElementClick += AccordionControl_Perfis_ElementClick;
            // New and Reload ask Pode_Descartar first. Reload passes the current ID so the same
            // profile is reselected, or int.MinValue on a blank profile so the first one opens.
            simpleButton_Novo.Click           += (s, e) => { if (Pode_Descartar()) Novo_Perfil(); };
            // Save and Delete skip the discard prompt: Salvar keeps the edits when it fails, and
            // Excluir asks its own confirmation.
            simpleButton_Salvar.Click         += (s, e) => Salvar();
            simpleButton_Excluir.Click        += (s, e) => Excluir();
            simpleButton_Recarregar.Click     += (s, e) => { if (Pode_Descartar()) Carregar_Perfis((myPerfil == null ? int.MinValue : myPerfil.ID)); };
            simpleButton_Destino_Adicionar.Click  += (s, e) => Adicionar_Destino();
            simpleButton_Destino_Remover.Click    += (s, e) => Remover_Destino();
            simpleButton_Responsavel_Adicionar.Click += (s, e) => Adicionar_Responsaveis();
            simpleButton_Responsavel_Remover.Click   += (s, e) => Remover_Responsavel();
            simpleButton_Copiar_Linha.Click       += (s, e) => Copiar_Linha_Comando(false);
            simpleButton_Copiar_Teste.Click       += (s, e) => Copiar_Linha_Comando(true);
            // Each focus change in the runs grid reads that run's files from the database again.
            gridView_Execucoes.FocusedRowChanged  += (s, e) => Mostrar_Execucao();
            // Cancelling FormClosing keeps the form open when the user declines to discard unsaved
            // edits.
            FormClosing                       += (s, e) => { if (!Pode_Descartar()) e.Cancel = true; };

            // int.MinValue means "no profile" throughout this class. It matches no listed ID, so
            // the first profile opens, or a blank one if the list is empty.
            Carregar_Perfis(int.MinValue);
        }

        /// <summary>
        /// Fills the combo items, binds the grids, reads server facts and subscribes the change
        /// handlers. Item order in every combo matters: Preencher_Tela and Salvar cast
        /// SelectedIndex directly to and from the profile enums.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);
            // The item at index (int)eSelecao_Bases.Todas_Exceto_Excluidas must be the "todas"
            // wording, because Ajustar_Dica_Bases and Carregar_Bases test for exactly that value.
            comboBoxEdit_Selecao_Bases.Properties.Items.AddRange(new[] { "Só as bases marcadas", "Todas as bases, menos as desmarcadas" });
            comboBoxEdit_Compressao.Properties.Items.AddRange(new[] { "Padrão do servidor", "Ligada", "Desligada" });
            // Index 0 means no ZIP: Ajustar_Zip treats any SelectedIndex above 0 as ZIP on.
            comboBoxEdit_Zip.Properties.Items.AddRange(new[] { "Sem ZIP", "Um ZIP por base", "Um ZIP único" });
            // Index 0 "Não avisar" is the only choice that Ajustar_Email and Salvar treat as no
            // e-mail notice.
            comboBoxEdit_Email_Quando.Properties.Items.AddRange(new[] { "Não avisar", "Sempre", "Só com erro", "Com erro ou aviso" });

            // These names match the FieldName of the grid columns. Renaming a column's FieldName
            // means updating these lists, and the Salvar and Carregar_Bases code that reads
            // "Incluir".
            gridView_Bases.CALTARIX_Definir_Campos_Editaveis(new[] { "Incluir" });
            gridView_Destinos.CALTARIX_Definir_Campos_Editaveis(new[] { "Caminho", "Retencao_Dias", "Retencao_Minimo", "Ativo" });
            gridControl_Destinos.DataSource     = myDestinos;
            gridControl_Responsaveis.DataSource = myResponsaveis;

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                _ComboBoxEdit.Carregar_Email_Conta(objConexao, comboBoxEdit_Email_Conta);

                // Called with an empty @pasta. The first row of the first table is read without a
                // row-count check, so an empty result throws and is handled by the catch below.
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_RUN_BACKUP_Conferir_Servidor");
                objSP.Adicionar_Parametro("@pasta", SqlDbType.NVarChar, string.Empty, false);
                objConexao.Carregar_Stored_Procedure(objSP);

                var objServidor   = objSP.Retorno_DataSet.Tables[0].Rows[0];
                myServidor        = objServidor["servidor"].ToString();
                myPasta_Padrao    = objServidor["pasta_backup_padrao"].ToString();

                // When the instance reports a default folder, it appears as the grey prompt of an
                // empty box and is named in the tooltip. Otherwise the tooltip only states the
                // write-permission requirement.
                if (!myPasta_Padrao.IsNullOrWhiteSpace())
                {
                    textEdit_Pasta_Trabalho.Properties.NullValuePrompt = myPasta_Padrao;
                    textEdit_Pasta_Trabalho.ToolTip = "Pasta local do servidor do SQL Server onde o arquivo de " +
                        "backup é gerado antes de ir para os destinos. A pasta padrão de backup desta " +
                        "instância é " + myPasta_Padrao + ": a conta do serviço do SQL Server já tem " +
                        "permissão de gravação nela.";
                }
                else
                {
                    textEdit_Pasta_Trabalho.ToolTip = "Pasta local do servidor do SQL Server onde o arquivo de " +
                        "backup é gerado antes de ir para os destinos. A conta do serviço do SQL Server " +
                        "precisa de permissão de gravação nela.";
                }
            }
            catch (Exception excErro)
            {
                // A failure here is reported but construction goes on. myServidor and
                // myPasta_Padrao then stay empty and the e-mail account combo may have no items.
                Util.Erros.Processar_Erro(excErro);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }

            // Every editor listed here marks the profile dirty on change. An editor added to the
            // profile panel must be added here, or its edits will not trigger the discard prompt.
            foreach (DevExpress.XtraEditors.BaseEdit objEdit in new DevExpress.XtraEditors.BaseEdit[] {
                textEdit_Nome, toggleSwitch_Ativo, memoEdit_Descricao, comboBoxEdit_Selecao_Bases,
                textEdit_Pasta_Trabalho, spinEdit_Alerta_Horas, textEdit_Mascara, comboBoxEdit_Compressao,
                comboBoxEdit_Zip, spinEdit_Zip_Nivel, textEdit_Zip_Senha, checkEdit_Zip_Remover_Senha,
                checkEdit_Copy_Only, checkEdit_Checksum, checkEdit_Verificar, comboBoxEdit_Email_Quando,
                comboBoxEdit_Email_Conta, textEdit_Email_Para })
                objEdit.EditValueChanged += (s, e) => Marcar_Alterado();
            // Cell edits in the bases and destinations grids count as changes. The responsibles
            // grid is not editable, so its add and remove methods call Marcar_Alterado themselves.
            gridView_Bases.CellValueChanged        += (s, e) => Marcar_Alterado();
            gridView_Destinos.CellValueChanged     += (s, e) => Marcar_Alterado();

            simpleButton_Destino_Remoto.Click += (s, e) => Adicionar_Destino_Remoto();
            gridView_Destinos.DoubleClick     += (s, e) => Editar_Destino_Remoto();
            // For remote rows, the other columns (days, minimum, active) stay editable inline.
            // Only the path cell is blocked, and a double click opens the remote dialog instead.
            gridView_Destinos.ShowingEditor += (s, e) =>
            {
                // Linhas remotas guardam o destino no campo oculto Parâmetros: o campo de texto não é editável.
                clsBackup_Destino objDestino = gridView_Destinos.GetFocusedRow() as clsBackup_Destino;
                if (objDestino != null && objDestino.Tipo != clsBackup_Destino.eTipo.Local &&
                    gridView_Destinos.FocusedColumn == gridColumn_Destino_Caminho) e.Cancel = true;
            };
            // Remote rows show a readable target instead of the raw Caminho. The index check skips
            // calls with no matching list item, such as a negative ListSourceRowIndex.
            gridView_Destinos.CustomColumnDisplayText += (s, e) =>
            {
                if (e.Column == gridColumn_Destino_Caminho && e.ListSourceRowIndex >= 0 &&
                    e.ListSourceRowIndex < myDestinos.Count)
                {
                    clsBackup_Destino   objDestino    = myDestinos[e.ListSourceRowIndex];
                    if (objDestino.Tipo != clsBackup_Destino.eTipo.Local)
                    {
                        clsBackup_Destino_Parametros objParametros = clsBackup_Destino_Parametros.Ler(objDestino.Parametros);
                        // A Caminho of "." counts as no folder. For S3 with Host "h", Bucket "b"
                        // and Caminho "/x/", the text is "h/b/x". With "." it builds "h/b/", which
                        // TrimEnd turns into "h/b". An SFTP row with "." shows "h:(pasta
                        // inicial)".
                        string strPasta = objDestino.Caminho == "." ? string.Empty : objDestino.Caminho;
                        e.DisplayText = objDestino.Tipo == clsBackup_Destino.eTipo.S3
                            ? (objParametros.Host + "/" + objParametros.Bucket + "/" +
                               strPasta.Trim('/')).TrimEnd('/')
                            : objParametros.Host + ":" + (strPasta.Length > 0 ? strPasta : "(pasta inicial)");
                    }
                }
            };
            // These recompute hint texts and enabled states. Preencher_Tela also calls each of
            // them at the end, so they hold even if an event did not fire during the fill.
            comboBoxEdit_Selecao_Bases.EditValueChanged += (s, e) => Ajustar_Dica_Bases();
            comboBoxEdit_Zip.EditValueChanged           += (s, e) => Ajustar_Zip();
            checkEdit_Zip_Remover_Senha.EditValueChanged += (s, e) => Ajustar_Zip();
            comboBoxEdit_Email_Quando.EditValueChanged  += (s, e) => Ajustar_Email();
            textEdit_Mascara.EditValueChanged           += (s, e) => Ajustar_Previa_Nome();
            textEdit_Nome.EditValueChanged              += (s, e) => Ajustar_Previa_Nome();
        }

        /// <summary>
        /// Rebuilds the accordion from the list procedure. It then opens iSelecionar when that ID
        /// is listed, otherwise the first profile, or a blank profile when none exist. Element Tag
        /// holds the profile ID that the click handler reads.
        /// </summary>
        private void Carregar_Perfis(int iSelecionar)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Stored_Procedure objSP = new Stored_Procedure("sp_frmConfiguracao_Backup_Listar_Perfis");
                objConexao.Carregar_Stored_Procedure(objSP);

                AccordionControlElement objSelecionar = null;
                AccordionControlElement objPrimeiro   = null;

                // Updates are batched so the accordion redraws once after all items are replaced.
                accordionControl_Perfis.BeginUpdate();
                accordionControlElement_Perfis.Elements.Clear();
                myAtrasados.Clear();
                foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    int    intID   = Convert.ToInt32(objRow["bkpf_id"]);
                    string strNome = objRow["bkpf_nome"].ToString();
                    // The suffixes only change the shown text. Title and save use the profile's
                    // stored name, not this text.
                    if (!Convert.ToBoolean(objRow["ativo"])) strNome += " (inativo)";

                    AccordionControlElement objItem = new AccordionControlElement(ElementStyle.Item)
                    {
                        Text = strNome,
                        Tag  = intID
                    };
                    // A late profile gets a " (atrasado)" suffix, the skin's critical colour, and
                    // its hours stored in myAtrasados. A profile with ID 5 and 30 hours stores 5 →
                    // 30.
                    if (Convert.ToBoolean(objRow["atrasado"]))
                    {
                        myAtrasados[intID] = Convert.ToInt32(objRow["horas_sem_backup"]);
                        objItem.Text += " (atrasado)";
                        objItem.Appearance.Normal.ForeColor = DXSkinColors.ForeColors.Critical;
                    }
                    accordionControlElement_Perfis.Elements.Add(objItem);

                    if (objPrimeiro == null) objPrimeiro = objItem;
                    if (intID == iSelecionar) objSelecionar = objItem;
                }
                accordionControl_Perfis.EndUpdate();

                // Covers a deleted profile, and int.MinValue, which never matches: the first
                // listed profile is chosen instead.
                if (objSelecionar == null) objSelecionar = objPrimeiro;

                // Connection and busy indicator end here because Abrir_Perfil and Novo_Perfil open
                // their own.
                objConexao.Fechar();
                Util.Trabalho.Descansar();

                if (objSelecionar == null)
                    Novo_Perfil();
                else
                {
                    accordionControl_Perfis.SelectedElement = objSelecionar;
                    Abrir_Perfil(Convert.ToInt32(objSelecionar.Tag));
                }
            }
            catch (Exception excErro)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(excErro);
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Group elements and elements without a Tag (the "Perfis de Backup" header) are ignored.
        /// Clicking the profile already open does nothing, so its unsaved edits survive.
        /// </summary>
        private void AccordionControl_Perfis_ElementClick(object sender, DevExpress.XtraBars.Navigation.ElementClickEventArgs e)
        {
            if (e.Element.Style == ElementStyle.Group || e.Element.Tag == null) return;

            int intID = Convert.ToInt32(e.Element.Tag);
            if (myPerfil != null && myPerfil.ID == intID) return;

            if (!Pode_Descartar())
            {
                // When the user keeps the edits, the click is marked handled and the current
                // profile stays loaded.
                e.Handled = true;
                return;
            }
            Abrir_Perfil(intID);
        }

        /// <summary>
        /// Loads one profile with its destinations, responsibles, bases and history, then fills the
        /// screen. If Carregar returns false, the user is warned and the previously shown profile
        /// and lists are left as they were.
        /// </summary>
        private void Abrir_Perfil(int iID)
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
                // myPerfil must be set before Carregar_Bases, which reads myPerfil.Selecao_Bases
                // to decide how the Incluir boxes start.
                myPerfil = objPerfil;

                // Pending removals belonged to the previous profile, so they are dropped along
                // with its destinations.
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
                // Runs after the lists and tables are filled, because its RefreshDataSource calls
                // and preview depend on them.
                Preencher_Tela();
            }
            catch (Exception excErro)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(excErro);
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        private void Novo_Perfil()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myPerfil = null;
                myDestinos_Removidos.Clear();
                myDestinos.Clear();
                myResponsaveis.Clear();
                Carregar_Bases(objConexao, int.MinValue);
                Carregar_Historico(objConexao, int.MinValue);
                objConexao.Fechar();

                // Clears the accordion selection so no listed profile looks open while editing the
                // new one.
                accordionControl_Perfis.SelectedElement = null;
                Preencher_Tela();
                textEdit_Nome.Focus();
            }
            catch (Exception excErro)
            {
                Util.Erros.Processar_Erro(excErro);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Copies myPerfil, or the defaults of a fresh clsBackup_Perfil when it is null, into every
        /// editor. The try/finally resets myCarregando even if a step throws. myAlterado is cleared
        /// afterwards because the fill itself raised change events.
        /// </summary>
        private void Preencher_Tela()
        {
            myCarregando = true;
            try
            {
                clsBackup_Perfil objPerfil = myPerfil ?? new clsBackup_Perfil(Util.Sessao.Sessao_Atual);

                labelControl_Titulo.Text = (myPerfil == null ? "Novo perfil" : myPerfil.Nome);
                // Adds the late notice to the title. With 30 hours it reads "<nome> - atrasado:
                // sem backup bom há 30 h". Color.Empty brings back the default colour when the
                // profile is not late.
                if (myPerfil != null && myAtrasados.TryGetValue(myPerfil.ID, out int intHoras))
                {
                    labelControl_Titulo.Text += " - atrasado: sem backup bom há " + Formatar_Horas(intHoras);
                    labelControl_Titulo.Appearance.ForeColor = DXSkinColors.ForeColors.Critical;
                }
                else labelControl_Titulo.Appearance.ForeColor = System.Drawing.Color.Empty;
                textEdit_Nome.Text            = objPerfil.Nome;
                toggleSwitch_Ativo.EditValue  = objPerfil.Ativo;
                memoEdit_Descricao.Text       = objPerfil.Descricao;
                // Enum-to-index casts rely on the combo item order set in Inicializar_Componentes.
                comboBoxEdit_Selecao_Bases.SelectedIndex = (int)objPerfil.Selecao_Bases;
                // Perfil novo já vem com a pasta padrão da instância.
                textEdit_Pasta_Trabalho.Text  = (myPerfil == null ? myPasta_Padrao : objPerfil.Pasta_Trabalho);
                textEdit_Mascara.Text         = objPerfil.Mascara_Nome;
                comboBoxEdit_Compressao.SelectedIndex = (int)objPerfil.Compressao_Nativa;
                comboBoxEdit_Zip.SelectedIndex        = (int)objPerfil.Zip;
                spinEdit_Zip_Nivel.EditValue          = objPerfil.Zip_Nivel;
                // The password box always starts empty, so a stored password is never shown.
                // Ajustar_Zip's status label says whether one exists, and Salvar keeps it when the
                // box stays empty.
                textEdit_Zip_Senha.Text               = string.Empty;
                checkEdit_Zip_Remover_Senha.Checked   = false;
                checkEdit_Copy_Only.Checked           = objPerfil.Copy_Only;
                checkEdit_Checksum.Checked            = objPerfil.Checksum;
                checkEdit_Verificar.Checked           = objPerfil.Verificar;
                spinEdit_Alerta_Horas.EditValue        = objPerfil.Alerta_Horas;
                comboBoxEdit_Email_Quando.SelectedIndex = (int)objPerfil.Email_Quando;
                // Starts with no account, then selects the item whose key equals the stored
                // account ID. If none matches, it stays -1, and Salvar refuses to save while a
                // notice is chosen.
                comboBoxEdit_Email_Conta.SelectedIndex = -1;
                if (myPerfil != null && myPerfil.Email_Conta != null)
                {
                    for (int intIndice = 0; intIndice < comboBoxEdit_Email_Conta.Properties.Items.Count; intIndice++)
                    {
                        if (comboBoxEdit_Email_Conta.Properties.Items[intIndice].Pegar_Chave() == myPerfil.Email_Conta.ID)
                        {
                            comboBoxEdit_Email_Conta.SelectedIndex = intIndice;
                            break;
                        }
                    }
                }
                textEdit_Email_Para.Text       = objPerfil.Email_Para;

                if (myPerfil == null)
                {
                    textEdit_Chave.Text          = "(gerada ao salvar)";
                    memoEdit_Linha_Comando.Text  = string.Empty;
                }
                else
                {
                    // The key is shown in lower case, and the command line is built from the same
                    // key with the non-test form.
                    textEdit_Chave.Text         = myPerfil.Chave.ToString().ToLowerInvariant();
                    memoEdit_Linha_Comando.Text = Configuracao_Backup.Linha_Comando(myPerfil.Chave, false);
                }

                // Delete and the copy buttons need a stored profile, which has an ID and a key.
                simpleButton_Excluir.Enabled         = (myPerfil != null);
                simpleButton_Copiar_Linha.Enabled    = (myPerfil != null);
                simpleButton_Copiar_Teste.Enabled    = (myPerfil != null);

                // The bound lists were cleared and refilled outside the grids, so the grids redraw
                // here.
                gridControl_Destinos.RefreshDataSource();
                gridControl_Responsaveis.RefreshDataSource();
                Ajustar_Dica_Bases();
                Ajustar_Zip();
                Ajustar_Email();
                Ajustar_Previa_Nome();
            }
            finally
            {
                myCarregando = false;
            }
            myAlterado = false;
        }

        /// <summary>
        /// Up to 48 hours the text is in hours; above that it is whole days by integer division. So
        /// 48 → "48 h", 49 → "2 dias", 71 → "2 dias", 72 → "3 dias".
        /// </summary>
        private static string Formatar_Horas(int iHoras)
        {
            return iHoras <= 48 ? iHoras + " h" : (iHoras / 24) + " dias";
        }

        /// <summary>
        /// Reads the instance's bases, with this profile's marks when an ID is given, and adds the
        /// editable Incluir column.
        /// </summary>
        private void Carregar_Bases(ConexaoSqlClient objConexao, int iPerfil_ID)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_frmConfiguracao_Backup_Listar_Bases");
            if (iPerfil_ID != int.MinValue)
                objSP.Adicionar_Parametro("@bkpf_id", SqlDbType.Int, iPerfil_ID, false);
            objConexao.Carregar_Stored_Procedure(objSP);

            // In the "todas" mode a box starts ticked when the base exists, is not a system base
            // and is not excluded. Otherwise the profile's list decides. A base with existe=true,
            // sistema=false, excluida=true starts unticked in that mode.
            bool bModoTodas = (myPerfil != null && myPerfil.Selecao_Bases == clsBackup_Perfil.eSelecao_Bases.Todas_Exceto_Excluidas);

            myBases = objSP.Retorno_DataSet.Tables[0];
            myBases.Columns.Add("Incluir", typeof(bool));
            foreach (DataRow objRow in myBases.Rows)
            {
                if (bModoTodas)
                    objRow["Incluir"] = (Convert.ToBoolean(objRow["existe"]) &&
                                         !Convert.ToBoolean(objRow["sistema"]) &&
                                         !Convert.ToBoolean(objRow["excluida"]));
                else
                    objRow["Incluir"] = Convert.ToBoolean(objRow["incluida_lista"]);
            }
            // Makes the computed Incluir values the rows' unchanged state, so only the user's
            // ticks count as edits to the table.
            myBases.AcceptChanges();

            gridControl_Bases.DataSource = myBases;
        }

        /// <summary>
        /// Clears the files grid and summary first, so nothing from the previous profile remains. A
        /// new profile also gets an empty runs grid and no query.
        /// </summary>
        private void Carregar_Historico(ConexaoSqlClient objConexao, int iPerfil_ID)
        {
            gridControl_Arquivos.DataSource    = null;
            memoEdit_Resumo.Text               = string.Empty;

            if (iPerfil_ID == int.MinValue)
            {
                gridControl_Execucoes.DataSource = null;
                return;
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_frmConfiguracao_Backup_Listar_Execucoes");
            objSP.Adicionar_Parametro("@bkpf_id", SqlDbType.Int, iPerfil_ID, false);
            objConexao.Carregar_Stored_Procedure(objSP);

            gridControl_Execucoes.DataSource = objSP.Retorno_DataSet.Tables[0];
            // Called directly so the summary and files follow the focused run as soon as the runs
            // are bound.
            Mostrar_Execucao();
        }

        /// <summary>
        /// Shows the focused run's info text, or its error text when the info is blank, and loads
        /// that run's files. A negative row handle means no run is focused, so both are cleared. It
        /// opens its own connection because it also runs from FocusedRowChanged.
        /// </summary>
        private void Mostrar_Execucao()
        {
            if (gridView_Execucoes.FocusedRowHandle < 0)
            {
                memoEdit_Resumo.Text            = string.Empty;
                gridControl_Arquivos.DataSource = null;
                return;
            }

            string strErro = Convert.ToString(gridView_Execucoes.GetFocusedRowCellValue("bkex_erro"));
            string strInfo = Convert.ToString(gridView_Execucoes.GetFocusedRowCellValue("bkex_info"));
            memoEdit_Resumo.Text = (strInfo.IsNullOrWhiteSpace() ? strErro : strInfo);

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Stored_Procedure objSP = new Stored_Procedure("sp_frmConfiguracao_Backup_Listar_Arquivos");
                objSP.Adicionar_Parametro("@bkex_id", SqlDbType.Int,
                    Convert.ToInt32(gridView_Execucoes.GetFocusedRowCellValue("bkex_id")), false);
                objConexao.Carregar_Stored_Procedure(objSP);

                gridControl_Arquivos.DataSource = objSP.Retorno_DataSet.Tables[0];
            }
            catch (Exception excErro)
            {
                Util.Erros.Processar_Erro(excErro);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Adds a local destination that keeps 7 days with a minimum of 3. It focuses the new row's
        /// path cell and opens its editor so the user can type the folder at once.
        /// </summary>
        private void Adicionar_Destino()
        {
            clsBackup_Destino objDestino = new clsBackup_Destino(Util.Sessao.Sessao_Atual);
            objDestino.Tipo             = clsBackup_Destino.eTipo.Local;
            objDestino.Ativo            = true;
            objDestino.Retencao_Dias    = 7;
            objDestino.Retencao_Minimo  = 3;
            myDestinos.Add(objDestino);
            Marcar_Alterado();

            gridView_Destinos.FocusedRowHandle  = gridView_Destinos.GetRowHandle(myDestinos.Count - 1);
            gridView_Destinos.FocusedColumn     = gridColumn_Destino_Caminho;
            gridView_Destinos.ShowEditor();
        }

        /// <summary>
        /// Starts from an SFTP destination with the same retention defaults. It is added only when
        /// the remote dialog returns true; a cancelled dialog adds nothing and leaves the form
        /// clean.
        /// </summary>
        private void Adicionar_Destino_Remoto()
        {
            clsBackup_Destino objDestino = new clsBackup_Destino(Util.Sessao.Sessao_Atual);
            objDestino.Tipo             = clsBackup_Destino.eTipo.SFTP;
            objDestino.Ativo            = true;
            objDestino.Retencao_Dias    = 7;
            objDestino.Retencao_Minimo  = 3;
            if (!frmBackup_Destino_Remoto.Editar(this, objDestino)) return;

            myDestinos.Add(objDestino);
            Marcar_Alterado();
            gridView_Destinos.FocusedRowHandle  = gridView_Destinos.GetRowHandle(myDestinos.Count - 1);
        }

        /// <summary>
        /// Runs on double click. Local rows and clicks outside a row return at once, and the list
        /// is refreshed and marked dirty only when the dialog confirms.
        /// </summary>
        private void Editar_Destino_Remoto()
        {
            clsBackup_Destino objDestino = gridView_Destinos.GetFocusedRow() as clsBackup_Destino;
            if (objDestino == null || objDestino.Tipo == clsBackup_Destino.eTipo.Local) return;

            if (!frmBackup_Destino_Remoto.Editar(this, objDestino)) return;
            gridControl_Destinos.RefreshDataSource();
            Marcar_Alterado();
        }

        /// <summary>
        /// Only destinations already stored (ID not int.MinValue) go to the removed list. Ones
        /// never saved just disappear from myDestinos.
        /// </summary>
        private void Remover_Destino()
        {
            clsBackup_Destino objDestino = gridView_Destinos.GetFocusedRow() as clsBackup_Destino;
            if (objDestino == null) return;

            if (objDestino.ID != int.MinValue) myDestinos_Removidos.Add(objDestino);
            myDestinos.Remove(objDestino);
            Marcar_Alterado();
        }

        /// <summary>
        /// Lets the user pick several employees and adds each one as a responsible. Employees
        /// already listed are skipped, by comparing trimmed IDs so " 12" and "12 " match. Each pick
        /// is reloaded from the database; ones that no longer load are skipped silently. Ones
        /// without a business e-mail are collected and named in a single warning after the busy
        /// indicator stops.
        /// </summary>
        private void Adicionar_Responsaveis()
        {
            if (!new CALTARIXFormularios().CALTARIX_Exibir_Buscar_Funcionarios(out List<clsFuncionario> objFuncionarios,
                true, CALTARIXFormularios.eFunc_Tipo_Ordenacao.Alfabética_Padrão)) return;

            List<string> objSemEmail = new List<string>();
            ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                foreach (clsFuncionario objEscolhido in objFuncionarios)
                {
                    if (myResponsaveis.Any(r => r.Colaborador_ID.Trim() == objEscolhido.ID.Trim())) continue;

                    clsFuncionario objFuncionario = new clsFuncionario(Util.Sessao.Sessao_Atual, objConexao);
                    objFuncionario.ID = objEscolhido.ID;
                    if (!objFuncionario.Carregar()) continue;
                    if (objFuncionario.Email_Comercial.IsNullOrWhiteSpace())
                    {
                        objSemEmail.Add(objFuncionario.Nome);
                        continue;
                    }

                    // The e-mail is trimmed and the inactive flag copied, so the grid shows the
                    // stored values of that moment.
                    myResponsaveis.Add(new clsBackup_Perfil_Responsavel(Util.Sessao.Sessao_Atual)
                    {
                        Colaborador_ID      = objFuncionario.ID,
                        Colaborador_Nome    = objFuncionario.Nome,
                        Email_Comercial     = objFuncionario.Email_Comercial.Trim(),
                        Inativo             = objFuncionario.Inativo
                    });
                    Marcar_Alterado();
                }
                objConexao.Fechar();
            }
            catch (Exception excErro)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(excErro);
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }

            // Refreshes the grid even after an error, so rows added before the failure are shown.
            gridControl_Responsaveis.RefreshDataSource();
            if (objSemEmail.Count > 0)
                Util.Mensagem.Exibir_Aviso(
                    "Sem e-mail comercial no cadastro de colaboradores, não entraram como responsáveis: " +
                    string.Join(", ", objSemEmail) + ".", this);
        }

        /// <summary>
        /// Only the focused responsible is removed.
        /// </summary>
        private void Remover_Responsavel()
        {
            clsBackup_Perfil_Responsavel objResponsavel = gridView_Responsaveis.GetFocusedRow() as clsBackup_Perfil_Responsavel;
            if (objResponsavel == null) return;
            myResponsaveis.Remove(objResponsavel);
            Marcar_Alterado();
        }

        /// <summary>
        /// Ignored while Preencher_Tela runs, so loading a profile never counts as an edit.
        /// </summary>
        private void Marcar_Alterado()
        {
            if (myCarregando) return;
            myAlterado = true;
        }

        /// <summary>
        /// The hint wording follows the selection mode. In "todas" mode it also warns that system
        /// bases are left out, the rule Salvar enforces.
        /// </summary>
        private void Ajustar_Dica_Bases()
        {
            labelControl_Bases_Dica.Text = comboBoxEdit_Selecao_Bases.SelectedIndex == (int)clsBackup_Perfil.eSelecao_Bases.Todas_Exceto_Excluidas
                ? "Todas as bases de usuário da instância entram no backup, menos as desmarcadas. " +
                  "Base nova entra sozinha. As bases de sistema (master, model, msdb) não entram neste modo."
                : "Só as bases marcadas entram no backup. Base nova na instância não entra sozinha: é preciso marcá-la aqui.";
        }

        /// <summary>
        /// Any choice other than "Sem ZIP" enables the level. The remove-password box is enabled
        /// only with ZIP on and a stored password. Ticking it disables the new-password box. The
        /// status label follows the stored password and the tick, whatever the ZIP choice: "sem
        /// senha", "será removida" or "senha definida".
        /// </summary>
        private void Ajustar_Zip()
        {
            bool bZip = comboBoxEdit_Zip.SelectedIndex > 0;
            bool bSenhaDefinida = (myPerfil != null && myPerfil.Zip_Senha_Definida);

            spinEdit_Zip_Nivel.Enabled           = bZip;
            checkEdit_Zip_Remover_Senha.Enabled  = bZip && bSenhaDefinida;
            textEdit_Zip_Senha.Enabled           = bZip && !checkEdit_Zip_Remover_Senha.Checked;

            if (!bSenhaDefinida) labelControl_Zip_Senha_Situacao.Text = "sem senha";
            else if (checkEdit_Zip_Remover_Senha.Checked) labelControl_Zip_Senha_Situacao.Text = "será removida";
            else labelControl_Zip_Senha_Situacao.Text = "senha definida";
        }

        /// <summary>
        /// The e-mail account and recipients are enabled for every choice except "Não avisar".
        /// </summary>
        private void Ajustar_Email()
        {
            bool bAvisa = comboBoxEdit_Email_Quando.SelectedIndex > 0;
            comboBoxEdit_Email_Conta.Enabled = bAvisa;
            textEdit_Email_Para.Enabled      = bAvisa;
        }

        /// <summary>
        /// Previews a file name from the mask. The check for "{DATA" ignores case, so
        /// "{data:yyyyMMdd}" passes too. Without it, the label shows a warning instead of a
        /// preview.
        /// </summary>
        private void Ajustar_Previa_Nome()
        {
            string strMascara = textEdit_Mascara.Text;
            if (strMascara.IndexOf("{DATA", StringComparison.OrdinalIgnoreCase) < 0)
            {
                labelControl_Mascara_Previa.Text = "O nome precisa ter a data ({DATA}); sem ela, cada backup sobrescreveria o anterior.";
                return;
            }

            // The example uses the first ticked base, or "BASE" when none is ticked or the table
            // is not loaded yet. It also uses the typed profile name, myServidor, the type "FULL"
            // and the current time.
            string strBase = "BASE";
            if (myBases != null)
            {
                DataRow objSelecionada = myBases.Rows.Cast<DataRow>().FirstOrDefault(r => r["Incluir"] != DBNull.Value && Convert.ToBoolean(r["Incluir"]));
                if (objSelecionada != null) strBase = objSelecionada["base"].ToString();
            }
            string strArquivo = clsRUN_BACKUP.Montar_Nome_Arquivo(strMascara, strBase, textEdit_Nome.Text.Trim(),
                myServidor, "FULL", DateTime.Now);
            // ".bak" is added to the example after Montar_Nome_Arquivo returns.
            labelControl_Mascara_Previa.Text = "Exemplo: " + strArquivo + ".bak   Marcadores: {BASE} {PERFIL} {SERVIDOR} {TIPO} {DATA} {DATA:yyyyMMdd_HHmmss}";
        }

        private void Salvar()
        {
            // Termina edição pendente das grades antes de ler o DataTable/BindingList.
            gridView_Bases.CloseEditor();    gridView_Bases.UpdateCurrentRow();
            gridView_Destinos.CloseEditor(); gridView_Destinos.UpdateCurrentRow();

            // Sorts the bases into three lists. Ticked bases go to objIncluir, and ticked system
            // bases also go to objSistema. Unticked bases that exist and are not system bases go
            // to objDesmarcar. A base missing from the instance and unticked goes nowhere.
            clsBackup_Perfil.eSelecao_Bases eModo = (clsBackup_Perfil.eSelecao_Bases)comboBoxEdit_Selecao_Bases.SelectedIndex;
            List<string> objIncluir = new List<string>();
            List<string> objDesmarcar = new List<string>();
            List<string> objSistema = new List<string>();
            foreach (DataRow objRow in myBases.Rows)
            {
                bool bMarcada = (objRow["Incluir"] != DBNull.Value && Convert.ToBoolean(objRow["Incluir"]));
                string strNome = objRow["base"].ToString();
                if (bMarcada)
                {
                    objIncluir.Add(strNome);
                    if (Convert.ToBoolean(objRow["sistema"])) objSistema.Add(strNome);
                }
                else if (Convert.ToBoolean(objRow["existe"]) && !Convert.ToBoolean(objRow["sistema"]))
                    objDesmarcar.Add(strNome);
            }
            // Blocks saving in "todas" mode while any system base is ticked, and names them.
            // Ticking a base such as master is accepted in the other mode.
            if (eModo == clsBackup_Perfil.eSelecao_Bases.Todas_Exceto_Excluidas && objSistema.Count > 0)
            {
                Util.Mensagem.Exibir_Aviso("No modo \"todas as bases\", as bases de sistema não entram no backup (" +
                    string.Join(", ", objSistema) + "). Desmarque-as ou use \"Só as bases marcadas\".", this);
                return;
            }
            // A notice without an account is rejected before any database work, so the edits stay
            // on screen.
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

                // A fresh object is filled instead of editing myPerfil, so a failed save leaves
                // the loaded profile as it was. The ID is copied only when editing; a new profile
                // keeps the default ID.
                clsBackup_Perfil objPerfil = new clsBackup_Perfil(Util.Sessao.Sessao_Atual, objConexao);
                if (myPerfil != null) objPerfil.ID = myPerfil.ID;
                objPerfil.Nome                  = textEdit_Nome.Text.Trim();
                objPerfil.Ativo                 = Convert.ToBoolean(toggleSwitch_Ativo.EditValue);
                objPerfil.Descricao             = memoEdit_Descricao.Text.Trim();
                objPerfil.Selecao_Bases         = eModo;
                objPerfil.Pasta_Trabalho        = textEdit_Pasta_Trabalho.Text.Trim();
                objPerfil.Mascara_Nome          = textEdit_Mascara.Text.Trim();
                objPerfil.Copy_Only             = checkEdit_Copy_Only.Checked;
                objPerfil.Checksum              = checkEdit_Checksum.Checked;
                objPerfil.Verificar             = checkEdit_Verificar.Checked;
                objPerfil.Alerta_Horas          = Convert.ToInt32(spinEdit_Alerta_Horas.EditValue);
                objPerfil.Compressao_Nativa     = (clsBackup_Perfil.eCompressao_Nativa)comboBoxEdit_Compressao.SelectedIndex;
                objPerfil.Zip                   = (clsBackup_Perfil.eZip)comboBoxEdit_Zip.SelectedIndex;
                objPerfil.Zip_Nivel             = Convert.ToInt32(spinEdit_Zip_Nivel.EditValue);
                // Senha: "" remove, texto novo troca, vazio com senha já guardada mantém.
                if (checkEdit_Zip_Remover_Senha.Checked) objPerfil.Zip_Senha = string.Empty;
                else if (textEdit_Zip_Senha.Text.Length > 0) objPerfil.Zip_Senha = textEdit_Zip_Senha.Text;
                else if (myPerfil != null && myPerfil.Zip_Senha_Definida) objPerfil.Zip_Senha = myPerfil.Zip_Senha;
                objPerfil.Email_Quando          = (clsBackup_Perfil.eEmail_Quando)comboBoxEdit_Email_Quando.SelectedIndex;
                objPerfil.Email_Para            = textEdit_Email_Para.Text.Trim();
                // The account object only needs the ID taken from the selected item's key.
                if (comboBoxEdit_Email_Conta.SelectedIndex >= 0)
                {
                    clsEmail_Conta objEmailConta = new clsEmail_Conta(Util.Sessao.Sessao_Atual, objConexao);
                    objEmailConta.ID = comboBoxEdit_Email_Conta.Properties.Items[comboBoxEdit_Email_Conta.SelectedIndex].Pegar_Chave();
                    objPerfil.Email_Conta = objEmailConta;
                }

                // The server gets copies tied to this connection, not the objects bound to the
                // grid.
                List<clsBackup_Destino> objDestinos = myDestinos.Select(d => Copiar_Destino(d, objConexao)).ToList();
                List<clsBackup_Destino> objRemovidos = myDestinos_Removidos.Select(d => Copiar_Destino(d, objConexao)).ToList();

                // Errors come back as a returned exception rather than a throw. They are shown as
                // a flyout, and the form keeps its edits and its dirty flag.
                Exception excErro = Configuracao_Backup.Salvar(objPerfil, objIncluir, objDesmarcar, objDestinos,
                    objRemovidos, myResponsaveis.ToList(), objConexao);

                objConexao.Fechar();
                if (excErro != null)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro_Flyout(excErro, this);
                    return;
                }

                myAlterado = false;
                Util.Trabalho.Descansar();
                // Reloads the list and reopens the profile with objPerfil.ID. If that ID is not
                // listed, Carregar_Perfis opens the first profile instead.
                Carregar_Perfis(objPerfil.ID);
            }
            catch (Exception excErro)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro_Flyout(excErro, this);
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Copies every stored field into a destination bound to the given connection. The path is
        /// trimmed, and null becomes empty. The password is copied only when one is marked as set.
        /// </summary>
        private static clsBackup_Destino Copiar_Destino(clsBackup_Destino objOrigem, ConexaoSqlClient objConexao)
        {
            clsBackup_Destino objCopia = new clsBackup_Destino(Util.Sessao.Sessao_Atual, objConexao);
            objCopia.ID               = objOrigem.ID;
            objCopia.Perfil_ID        = objOrigem.Perfil_ID;
            objCopia.Tipo             = objOrigem.Tipo;
            objCopia.Ordem            = objOrigem.Ordem;
            objCopia.Ativo            = objOrigem.Ativo;
            objCopia.Caminho          = (objOrigem.Caminho ?? string.Empty).Trim();
            objCopia.Retencao_Dias    = objOrigem.Retencao_Dias;
            objCopia.Retencao_Minimo  = objOrigem.Retencao_Minimo;
            objCopia.Parametros       = objOrigem.Parametros;
            if (objOrigem.Senha_Definida) objCopia.Senha = objOrigem.Senha;
            return objCopia;
        }

        /// <summary>
        /// Asks for confirmation; the message warns that scheduled tasks using the key will fail
        /// and that profiles already run are not deleted. Errors return as an exception and are
        /// shown as a flyout. On success the list is reloaded with int.MinValue, so the first
        /// remaining profile opens, or a blank one.
        /// </summary>
        private void Excluir()
        {
            if (myPerfil == null) return;
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                    "Excluir o perfil de backup \"" + myPerfil.Nome +
                    "\"? A tarefa agendada que usa a chave dele passa a falhar. " +
                    "Perfil que já foi executado não é excluído: inative-o.", this) != DialogResult.Yes) return;

            ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Exception excErro = Configuracao_Backup.Excluir(myPerfil.ID, objConexao);
                objConexao.Fechar();

                if (excErro != null)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro_Flyout(excErro, this);
                    return;
                }

                myAlterado = false;
                Util.Trabalho.Descansar();
                Carregar_Perfis(int.MinValue);
            }
            catch (Exception excErro)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro_Flyout(excErro, this);
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Does nothing on a new profile. bTeste picks the test line over the normal one; either is
        /// built from the key and put on the clipboard, followed by a note to replace the token
        /// file and PIN.
        /// </summary>
        private void Copiar_Linha_Comando(bool bTeste)
        {
            if (myPerfil == null) return;
            Clipboard.SetText(Configuracao_Backup.Linha_Comando(myPerfil.Chave, bTeste));
            Util.Mensagem.Exibir_Informacao(bTeste
                ? "Linha de teste copiada. Troque o arquivo do token e o PIN e rode no servidor do SQL: ela só confere a configuração, sem fazer backup."
                : "Linha de comando copiada. Troque o arquivo do token e o PIN e use como argumentos do " +
                  "CaltaTo.exe na tarefa agendada do servidor do SQL.", this);
        }

        /// <summary>
        /// Returns true without asking when nothing changed. Otherwise it returns true only when
        /// the user confirms discarding.
        /// </summary>
        private bool Pode_Descartar()
        {
            if (!myAlterado) return true;
            return Util.Mensagem.Exibir_Pergunta_Sim_Nao("Há alterações não salvas neste perfil. Descartar?", this) == DialogResult.Yes;
        }
    }
}
