/*
 * Imports supplier price tables from spreadsheets and turns them into rows of a shared pre-import
 * sheet, either one file at a time or as a batch taken from a folder tree. In single mode the file
 * is loaded into the source sheet, a pattern is suggested from the pattern table read from the
 * database, and the chosen schema's rows are appended to the destination sheet. In batch mode each
 * .xls/.xlsx/.xlsm/.xlsb file under a folder is read on worker threads, given a status, and
 * checked for duplicates by file hash and by a signature of the rows it generates; the checked
 * rows are then processed and appended. Carregar must run before use, and the ribbon buttons only
 * follow state once Criar_Ribbon has supplied the ribbon. Both modes share myPadroes, the
 * destination sheet and the myLote_Trabalhando flag, which blocks overlapping batch work.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraDataLayout;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using CALTARIX;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas
{
    using DocumentFormat = DevExpress.Spreadsheet.DocumentFormat;
    /// <summary>
    /// ToolboxItem(false) keeps the control out of the designer toolbox; it is placed in code, and
    /// the host then calls Carregar and Criar_Ribbon on it.
    /// </summary>
    [ToolboxItem( false )]
    public class uscManutencao_Importador_Excel : UserControl
    {
        /// <summary>
        /// Stays null until Criar_Ribbon runs, and Gerenciar_Ribbon does nothing while it is null,
        /// so calls made before that are harmless.
        /// </summary>
        RibbonControl myRibbonControl = null;

        /// <summary>
        /// Set after the first Carregar, so initialization and the event subscriptions happen once
        /// no matter how often Carregar is called.
        /// </summary>
        bool myCarregado = false;

        /// <summary>
        /// Pattern table loaded by Inicializar_Componentes with columns ID, Completo,
        /// fenvetor_iptbp_codigo and others. It is the data source of the pattern lookup, of the
        /// batch grid's Padrão editor and of identification. It stays null if the query fails.
        /// </summary>
        DataTable myPadroes = null;
        /// <summary>
        /// Shows an information or warning icon next to the pattern lookup with the identification
        /// result. It stays null if initialization fails, and every method that uses it returns
        /// early in that case.
        /// </summary>
        DXErrorProvider myAviso_Padrao = null;
        /// <summary>
        /// True only while Sugerir_Padrao assigns the lookup value, so the EditValueChanged handler
        /// set up in Carregar skips clearing the notice during that assignment.
        /// </summary>
        bool mySugerindo_Padrao = false;
        string myArquivo_Origem = string.Empty;

        /// <summary>
        /// Setting the path also shows it in the read-only text box and clears the pattern
        /// selection, so a pattern chosen for the previous file never carries over to a new one.
        /// </summary>
        public string Arquivo_Origem
        {
            get
            {
                return myArquivo_Origem;
            }
            set
            {
                myArquivo_Origem = value;
                textEdit_Arquivo.Text = myArquivo_Origem;
                searchLookUpEdit_Padrao.EditValue = null;
            }
        }

        //########################################################################
        //######### CONTROLE DO LOTE
        //########################################################################
        BindingList<clsLote_Arquivo> myLote = new BindingList<clsLote_Arquivo>( );
        /// <summary>
        /// True from Iniciar_Trabalho_Lote until Encerrar_Trabalho_Lote. Both batch handlers return
        /// at once while it is set, and Gerenciar_Ribbon disables the buttons that would start
        /// other work.
        /// </summary>
        bool myLote_Trabalhando = false;
        /// <summary>
        /// Created fresh for each batch run and disposed and nulled when it ends. Cancel, the
        /// Cancel button and the Disposed handler all check it for null first, so they do nothing
        /// between runs.
        /// </summary>
        CancellationTokenSource myLote_Cancelamento = null;
        /// <summary>
        /// Last folder chosen for a batch. It is filled from the registry on first use and written
        /// back after each choice.
        /// </summary>
        string myLote_Pasta = string.Empty;
        /// <summary>
        /// Handles to the Ordem, Pasta and Arquivo columns, kept so that Ordenar_Lote can set their
        /// sort order without looking them up by name.
        /// </summary>
        GridColumn myColuna_Lote_Ordem = null;
        GridColumn myColuna_Lote_Pasta = null;
        GridColumn myColuna_Lote_Arquivo = null;

        /// <summary>
        /// Field name used as the row key for the grid's check marks. Rows are marked and unmarked
        /// by their full path, so the marks are not tied to row handles or sort order.
        /// </summary>
        const string cntCampo_Chave_Lote = "Caminho";
        const string cntChave_Registro_Lote_Pasta = "uscManutencao_Importador_Excel.Lote_Pasta";

        public uscManutencao_Importador_Excel( )
        {
            InitializeComponent( );
        }

        /// <summary>
        /// Loads the patterns with their supplier and optional carrier, then binds the lookup,
        /// creates the notice provider and sets up the batch grid. A failure is handed to
        /// caltarixErro and the remaining steps are skipped. The connection is closed only if it is
        /// still open.
        /// </summary>
        private void Inicializar_Componentes( )
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient( Util.Logon.String_Conexao );

                StringBuilder objSQL = new StringBuilder( );

                objSQL.AppendLine( "SELECT" );
                objSQL.AppendLine( "    dist_code," );
                objSQL.AppendLine( "    TRIM(dist_alia) AS dist_alia," );
                objSQL.AppendLine( "    dist_lead_time," );
                // LEFT JOIN leaves carr_code NULL for suppliers without a carrier; ISNULL turns
                // that into an empty string, so callers reading the column never see DBNull.
                objSQL.AppendLine( "    TRIM(ISNULL(carr_code, '')) AS carr_code," );
                objSQL.AppendLine( "    fenvetor_iptbp_id AS ID," );
                objSQL.AppendLine( "    fenvetor_iptbp_codigo," );
                objSQL.AppendLine( "    fenvetor_iptbp_nome," );
                // Builds the text shown in both lookups as code, alias, pattern name and supplier
                // code. For example, code A1, alias X, name Y and supplier D1 give "A1 - X | Y
                // (D1)".
                objSQL.AppendLine( "    fenvetor_iptbp_codigo + ' - ' + TRIM(dist_alia) + ' | ' + fenvetor_iptbp_nome + ' (' + dist_code + ')' AS Completo" );
                objSQL.AppendLine( "FROM FENVETOR_Importador_Tabelas_Padroes" );
                objSQL.AppendLine( "INNER JOIN Distributor ON fenvetor_iptbp_dist_fkey = dist_pkey" );
                objSQL.AppendLine( "LEFT JOIN Carrier ON dist_carr_fkey = carr_pkey" );
                objSQL.AppendLine( "ORDER BY dist_code" );

                DataSet objRetorno = objConexao.Carregar_DataSet( objSQL.ToString( ) );

                myPadroes = objRetorno.Tables[ 0 ];

                searchLookUpEdit_Padrao.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                searchLookUpEdit_Padrao.Properties.DisplayMember = "Completo";
                searchLookUpEdit_Padrao.Properties.ValueMember = "ID";
                searchLookUpEdit_Padrao.Properties.NullText = "PADRÃO NÃO SELECIONADO";
                searchLookUpEdit_Padrao.Properties.DataSource = myPadroes;

                searchLookUpEdit_Padrao.CALTARIX_Adicionar_Coluna( "Código", "fenvetor_iptbp_codigo", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "" );
                searchLookUpEdit_Padrao.CALTARIX_Adicionar_Coluna( "Fornecedor", "dist_alia", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "" );
                searchLookUpEdit_Padrao.CALTARIX_Adicionar_Coluna( "Padrão", "fenvetor_iptbp_nome", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "" );

                // The provider is created in the designer's components container, so it is
                // disposed together with the control.
                myAviso_Padrao = new DXErrorProvider( components );
                myAviso_Padrao.ContainerControl = this;

                // Runs after myPadroes is loaded, because the grid's Padrão editor is bound to
                // that table.
                Inicializar_Grid_Lote( );
            }
            catch ( Exception ex )
            {
                caltarixErro objTratava_Erro = new caltarixErro( );
                objTratava_Erro.CALTARIX_Processar_Erro( ex, this );
            }
            finally
            {
                if ( objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open )
                {
                    objConexao.Fechar( );
                }
            }

            // Runs outside the try so the buttons are refreshed even if loading the patterns
            // failed.
            Gerenciar_Ribbon( );
        }

        /// <summary>
        /// Carregar must run before the user works with the control. On the first call it loads the
        /// data, prepares an empty destination sheet and subscribes the handlers; later calls only
        /// keep myCarregado true.
        /// </summary>
        public void Carregar( )
        {
            if ( !myCarregado )
            {
                Inicializar_Componentes( );

                clsPlanilha_Destino.Preparar( spreadsheetControl_Destino );

                // A manual pattern change clears the suggestion notice, because that notice
                // describes the value that was suggested, not the one now chosen.
                searchLookUpEdit_Padrao.EditValueChanged += delegate
                {
                    if ( !mySugerindo_Padrao ) Limpar_Aviso_Padrao( );
                    Gerenciar_Ribbon( );
                };

                xtraTabControl_Importador.SelectedPageChanged += delegate
                {
                    Gerenciar_Ribbon( );
                };

                // If the control is closed during a batch, the running loop sees cancellation at
                // its next check, and its IsDisposed checks stop it from touching the disposed UI.
                Disposed += delegate
                {
                    if ( myLote_Cancelamento != null ) myLote_Cancelamento.Cancel( );
                };
            }

            myCarregado = true;
        }

        //####################################################################
        private void Gerenciar_Ribbon( )
        {
            if ( myRibbonControl == null ) return;

            try
            {
                myRibbonControl.CALTARIX_FindBarButtonItemByName( "barButtonItem_Abrir", false ).Enabled = ( xtraTabControl_Importador.SelectedTabPage == xtraTabPage_Origem );
                // Single-file processing needs the Origem tab, a loaded file and a chosen pattern,
                // and is blocked during a batch because both append to the same destination sheet.
                myRibbonControl.CALTARIX_FindBarButtonItemByName( "barButtonItem_Processar_Origem", false ).Enabled = ( xtraTabControl_Importador.SelectedTabPage == xtraTabPage_Origem && !string.IsNullOrEmpty( Arquivo_Origem ) && searchLookUpEdit_Padrao.EditValue != null && !myLote_Trabalhando );
                myRibbonControl.CALTARIX_FindBarButtonItemByName( "barButtonItem_Limpar_Destino", false ).Enabled = ( clsPlanilha_Destino.Contar_Linhas( spreadsheetControl_Destino ) > 0 && !myLote_Trabalhando );

                bool bLote = ( xtraTabControl_Importador.SelectedTabPage == xtraTabPage_Lote );

                myRibbonControl.CALTARIX_FindBarButtonItemByName( "barButtonItem_Lote_Abrir_Pasta", false ).Enabled = ( bLote && !myLote_Trabalhando );
                myRibbonControl.CALTARIX_FindBarButtonItemByName( "barButtonItem_Lote_Processar", false ).Enabled = ( bLote && !myLote_Trabalhando && myLote.Count > 0 );
                // Cancel is enabled only while a batch runs, whichever tab is showing.
                myRibbonControl.CALTARIX_FindBarButtonItemByName( "barButtonItem_Lote_Cancelar", false ).Enabled = myLote_Trabalhando;
                myRibbonControl.CALTARIX_FindBarButtonItemByName( "barButtonItem_Lote_Imprimir", false ).Enabled = ( bLote && !myLote_Trabalhando && myLote.Count > 0 );
            }
            catch
            {
            }
        }

        //####################################################################
        public void Criar_Ribbon( RibbonPage objRibbonPage )
        {
            myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup objGrupo_Abrir = objRibbonPage.CALTARIX_Criar_Grupo( "Principal", "ribbonPageGroup_Principal" );
            objGrupo_Abrir.Tag = "##";

            objGrupo_Abrir.CALTARIX_Criar_Botao( "Abrir Tabela de Origem", "barButtonItem_Abrir", svgImageCollection[ "exporttoxlsx" ], null, true, false ).ItemClick += new ItemClickEventHandler( ObjBotao_Abrir_ItemClick );

            RibbonPageGroup objGrupo_Processar = objRibbonPage.CALTARIX_Criar_Grupo( "Processamento", "ribbonPageGroup_Processamento" );
            objGrupo_Processar.Tag = "##";

            objGrupo_Processar.CALTARIX_Criar_Botao( "Processar Origem", "barButtonItem_Processar_Origem", svgImageCollection[ "exporttoxlsx" ], null, true, false ).ItemClick += new ItemClickEventHandler( ObjBotao_Processar_ItemClick );
            objGrupo_Processar.CALTARIX_Criar_Botao( "Limpar Pré-Importação", "barButtonItem_Limpar_Destino", svgImageCollection[ "delete" ], null, true, false ).ItemClick += new ItemClickEventHandler( ObjBotao_Limpar_Destino_ItemClick );

            RibbonPageGroup objGrupo_Lote = objRibbonPage.CALTARIX_Criar_Grupo( "Lote", "ribbonPageGroup_Lote" );
            objGrupo_Lote.Tag = "##";

            objGrupo_Lote.CALTARIX_Criar_Botao( "Abrir Pasta", "barButtonItem_Lote_Abrir_Pasta", svgImageCollection[ "open" ], null, true, false ).ItemClick += new ItemClickEventHandler( ObjBotao_Lote_Abrir_Pasta_ItemClick );
            objGrupo_Lote.CALTARIX_Criar_Botao( "Processar Marcados", "barButtonItem_Lote_Processar", svgImageCollection[ "exporttoxlsx" ], null, true, false ).ItemClick += new ItemClickEventHandler( ObjBotao_Lote_Processar_ItemClick );
            objGrupo_Lote.CALTARIX_Criar_Botao( "Cancelar", "barButtonItem_Lote_Cancelar", svgImageCollection[ "stop" ], null, true, false ).ItemClick += delegate( object s, ItemClickEventArgs e )
            {
                // Only requests cancellation. The batch loops check the token before each file, so
                // the file being read or processed still finishes first.
                if ( myLote_Cancelamento != null ) myLote_Cancelamento.Cancel( );
            };
            objGrupo_Lote.CALTARIX_Criar_Botao( "Imprimir Lista", "barButtonItem_Lote_Imprimir", svgImageCollection[ "printquick" ], null, true, false ).ItemClick += delegate( object s, ItemClickEventArgs e )
            {
                gridView_Lote.OptionsPrint.UsePrintStyles = false;
                gridView_Lote.ShowRibbonPrintPreview( );
            };

            RibbonPageGroup objGrupo_Fechar = objRibbonPage.CALTARIX_Criar_Grupo( "Fechar", "ribbonPageGroup_Fechar" );
            objGrupo_Fechar.Tag = "##";
            objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar( null, true, false ).ItemClick += delegate( object s, ItemClickEventArgs e )
            {
                ParentForm.Close( );
            };

            Gerenciar_Ribbon( );
        }

        //####################################################################
        //######### PLANILHA ORIGEM
        //####################################################################
        #region "PLANILHA ORIGEM"

        private void ObjBotao_Processar_ItemClick( object sender, ItemClickEventArgs e )
        {
            if ( string.IsNullOrEmpty( Arquivo_Origem ) )
            {
                Util.Mensagem.Exibir_Aviso( "Abra a tabela de origem antes de processar." );
                return;
            }

            DataRow objPadrao_Selecionado = Pegar_Padrao_Selecionado( );
            if ( objPadrao_Selecionado == null )
            {
                Util.Mensagem.Exibir_Aviso( "Selecione o padrão de importação." );
                return;
            }

            string sCodigo_Esquema = objPadrao_Selecionado[ "fenvetor_iptbp_codigo" ].ToString( ).Trim( );

            // The factory returns null for a pattern code without a schema implementation; the
            // user is told and nothing is appended.
            IEsquema objEsquema = clsEsquema_Fabrica.Criar( sCodigo_Esquema );
            if ( objEsquema == null )
            {
                Util.Mensagem.Exibir_Aviso( "O padrão " + sCodigo_Esquema + " ainda não possui rotina de leitura implementada." );
                return;
            }

            List<clsLinha_Destino> listGerados;
            int iTotal;

            try
            {
                this.CALTARIX_Trabalho_Iniciar( );

                // The context is built from the pattern row and the file path, the same two inputs
                // the batch path passes with the file's own path.
                clsEsquema_Contexto objContexto = clsEsquema_Contexto.Criar( objPadrao_Selecionado, Arquivo_Origem );

                listGerados = clsEsquema_Processador.Processar( objEsquema, spreadsheetControl_Origem.Document, objContexto );

                clsPlanilha_Destino.Acrescentar( spreadsheetControl_Destino, listGerados );

                iTotal = clsPlanilha_Destino.Contar_Linhas( spreadsheetControl_Destino );

                xtraTabControl_Importador.SelectedTabPage = xtraTabPage_Destino;
            }
            catch ( Exception objErro )
            {
                this.CALTARIX_Trabalho_Descansar( );
                Util.Erros.Processar_Erro( objErro, null );
                return;
            }

            this.CALTARIX_Trabalho_Descansar( );

            Gerenciar_Ribbon( );

            // An empty result is not an error: the file is kept and the user is warned that it
            // probably doesn't match the pattern.
            if ( listGerados.Count == 0 )
            {
                Util.Mensagem.Exibir_Aviso( "Nenhuma linha foi gerada a partir da planilha de origem. Confira se o arquivo aberto corresponde ao padrão selecionado." );
            }
            else
            {
                // Shows both the rows added by this file and the running total. For example, 30
                // new rows over 120 already there report 30 and 150.
                Util.Mensagem.Exibir_Informacao( string.Format( "{0} linha(s) acrescentada(s) à pré-importação.{1}Total acumulado: {2} linha(s).", listGerados.Count, Environment.NewLine, iTotal ) );
            }
        }

        /// <summary>
        /// Clears the destination sheet after a confirmation that states the row count, by calling
        /// Preparar again to reset the sheet to the state set in Carregar. It does nothing when the
        /// sheet already has no rows.
        /// </summary>
        private void ObjBotao_Limpar_Destino_ItemClick( object sender, ItemClickEventArgs e )
        {
            int iTotal = clsPlanilha_Destino.Contar_Linhas( spreadsheetControl_Destino );
            if ( iTotal == 0 ) return;

            if ( Util.Mensagem.Exibir_Pergunta_Sim_Nao( string.Format( "Descartar as {0} linha(s) acumuladas na pré-importação?", iTotal ) ) == DialogResult.No ) return;

            try
            {
                this.CALTARIX_Trabalho_Iniciar( );
                clsPlanilha_Destino.Preparar( spreadsheetControl_Destino );
            }
            catch ( Exception objErro )
            {
                this.CALTARIX_Trabalho_Descansar( );
                Util.Erros.Processar_Erro( objErro, null );
                return;
            }

            this.CALTARIX_Trabalho_Descansar( );

            Gerenciar_Ribbon( );
        }

        /// <summary>
        /// Identifies the pattern that fits the loaded document and, if identification succeeds,
        /// selects it and shows an information notice with the number of rows the test read
        /// produced. If it fails, a warning explains why, or no notice is shown at all.
        /// </summary>
        private void Sugerir_Padrao( )
        {
            Limpar_Aviso_Padrao( );

            clsEsquema_Identificacao objIdentificacao = clsEsquema_Identificador.Identificar( spreadsheetControl_Origem.Document, myPadroes, Arquivo_Origem );
            if ( !objIdentificacao.Confere )
            {
                Avisar_Padrao_Nao_Identificado( objIdentificacao );
                return;
            }

            mySugerindo_Padrao = true;
            searchLookUpEdit_Padrao.EditValue = objIdentificacao.Padrao[ "ID" ];
            mySugerindo_Padrao = false;

            if ( myAviso_Padrao == null ) return;

            // Por_Leitura means the pattern was found because it was the only one able to read the
            // sheet, not by a name match; the notice says which case applied.
            string sMotivo = objIdentificacao.Por_Leitura ? "Nenhum nome de padrão casou com o arquivo, e o padrão " + objIdentificacao.Codigo_Esquema + " foi reconhecido por ser o único que consegue ler esta planilha." : "Padrão sugerido pelo conteúdo do arquivo aberto.";

            myAviso_Padrao.SetError( searchLookUpEdit_Padrao,
                                     string.Format( "{0} No teste, ele gerou {1} linha(s).{2}Confira antes de processar.", sMotivo, objIdentificacao.Linhas.Count, Environment.NewLine ),
                                     ErrorType.Information );
        }

        /// <summary>
        /// Chooses the warning text. More than one reader means the result is ambiguous, and a
        /// pattern matched by name explains whether its read failed or produced no rows. With
        /// neither, no warning is set.
        /// </summary>
        private void Avisar_Padrao_Nao_Identificado( clsEsquema_Identificacao objIdentificacao )
        {
            if ( myAviso_Padrao == null ) return;

            string sMensagem;

            if ( objIdentificacao.Leram > 1 )
            {
                sMensagem = string.Format( "{0} padrões conseguem ler este arquivo, então nenhum foi sugerido.", objIdentificacao.Leram );
            }
            else if ( objIdentificacao.Padrao != null )
            {
                string sFalha = objIdentificacao.Erro != null ? "a leitura falhou: " + objIdentificacao.Erro : "não gerou nenhuma linha. Provável tabela sem preço ou de outro layout.";
                sMensagem = "O padrão " + objIdentificacao.Codigo_Esquema + " parece servir pelo nome, mas " + sFalha;
            }
            else
            {
                return;
            }

            myAviso_Padrao.SetError( searchLookUpEdit_Padrao, sMensagem + Environment.NewLine + "Escolha o padrão na lista, se algum servir.", ErrorType.Warning );
        }

        private void Limpar_Aviso_Padrao( )
        {
            if ( myAviso_Padrao == null ) return;
            myAviso_Padrao.SetError( searchLookUpEdit_Padrao, string.Empty );
        }

        /// <summary>
        /// Returns the pattern row for the lookup's current ID, or null when the table is not
        /// loaded, nothing is selected or the ID is not in the table. For example, EditValue 7
        /// becomes the filter "ID = 7" and the first matching row is returned.
        /// </summary>
        private DataRow Pegar_Padrao_Selecionado( )
        {
            if ( myPadroes == null ) return null;

            object objID = searchLookUpEdit_Padrao.EditValue;

            if ( objID == null || objID == DBNull.Value ) return null;

            DataRow[] arrRows = myPadroes.Select( string.Format( "ID = {0}", Convert.ToInt32( objID ) ) );

            if ( arrRows.Length == 0 ) return null;

            return arrRows[ 0 ];
        }

        /// <summary>
        /// Opens a single file in the source sheet, stores its path and suggests a pattern. If
        /// loading fails, the path is reset to empty, which also clears the text box and the
        /// pattern selection.
        /// </summary>
        private void ObjBotao_Abrir_ItemClick( object sender, ItemClickEventArgs e )
        {
            xtraOpenFileDialog.Title = "Abrir Tabela de Origem";
            xtraOpenFileDialog.FileName = string.Empty;
            xtraOpenFileDialog.Filter = "Arquivos do Excel (*.xlsx;*.xlsm;*.xlsb;*.xls)|*.xlsx;*.xlsm;*.xlsb;*.xls|Arquivos CSV (*.csv)|*.csv|Todos os Arquivos (*.*)|*.*";
            xtraOpenFileDialog.FilterIndex = 1;
            xtraOpenFileDialog.CheckFileExists = true;
            xtraOpenFileDialog.CheckPathExists = true;
            xtraOpenFileDialog.Multiselect = false;
            xtraOpenFileDialog.RestoreDirectory = true;

            if ( xtraOpenFileDialog.ShowDialog( ) != DialogResult.OK ) return;

            try
            {
                this.CALTARIX_Trabalho_Iniciar( );
                spreadsheetControl_Origem.LoadDocument( xtraOpenFileDialog.FileName, Pegar_Formato( xtraOpenFileDialog.FileName ) );
                // Assigned after the load succeeds, and before Sugerir_Padrao, because the setter
                // clears the pattern selection that the suggestion then fills.
                Arquivo_Origem = xtraOpenFileDialog.FileName;

                Sugerir_Padrao( );

                xtraTabControl_Importador.SelectedTabPage = xtraTabPage_Origem;
            }
            catch ( Exception objErro )
            {
                Arquivo_Origem = string.Empty;
                this.CALTARIX_Trabalho_Descansar( );
                Util.Erros.Processar_Erro( objErro, null );
                return;
            }

            this.CALTARIX_Trabalho_Descansar( );

            Gerenciar_Ribbon( );
        }

        /// <summary>
        /// Maps the extension, ignoring case, to a DevExpress load format. Unknown or missing
        /// extensions fall back to Xlsx; for example "Tabela.XLS" gives Xls, while "dados" with no
        /// extension is read as Xlsx.
        /// </summary>
        private DocumentFormat Pegar_Formato( string sArquivo )
        {
            switch ( System.IO.Path.GetExtension( sArquivo ).ToLower( ) )
            {
                case ".xls": return DocumentFormat.Xls;
                case ".xlsm": return DocumentFormat.Xlsm;
                case ".xlsb": return DocumentFormat.Xlsb;
                case ".csv": return DocumentFormat.Csv;
                case ".txt": return DocumentFormat.Text;
                case ".xml": return DocumentFormat.XmlSpreadsheet2003;
                default: return DocumentFormat.Xlsx;
            }
        }

        #endregion

        //####################################################################
        //######### PLANILHA LOTE
        //####################################################################
        #region "PLANILHA LOTE"

        private void Inicializar_Grid_Lote( )
        {
            xtraTabPage_Lote.ImageOptions.SvgImage = svgImageCollection[ "open" ];
            xtraTabPage_Lote.ImageOptions.SvgImageSize = new Size( 20, 20 );

            gridView_Lote.OptionsBehavior.AutoPopulateColumns = false;
            gridControl_Lote.DataSource = myLote;

            DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit objEdit_Padrao = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit( );
            objEdit_Padrao.DataSource = myPadroes;
            objEdit_Padrao.DisplayMember = "Completo";
            objEdit_Padrao.ValueMember = "ID";
            objEdit_Padrao.NullText = "SEM PADRÃO";
            objEdit_Padrao.Columns.AddRange( new DevExpress.XtraEditors.Controls.LookUpColumnInfo[]
            {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo( "fenvetor_iptbp_codigo", "Código" ),
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo( "dist_alia", "Fornecedor" ),
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo( "fenvetor_iptbp_nome", "Padrão" )
            } );

            gridControl_Lote.RepositoryItems.Add( objEdit_Padrao );

            myColuna_Lote_Arquivo = Adicionar_Coluna_Lote( "Arquivo", "Arquivo", 260, false );
            myColuna_Lote_Pasta = Adicionar_Coluna_Lote( "Pasta", "Pasta", 160, false );

            // Padrao_ID holds the pattern ID; the lookup shows its Completo text and shows SEM
            // PADRÃO when the value is null.
            Adicionar_Coluna_Lote( "Padrao_ID", "Padrão", 320, true ).ColumnEdit = objEdit_Padrao;
            Adicionar_Coluna_Lote( "Situacao", "Situação", 100, false );
            Adicionar_Coluna_Lote( "Linhas", "Linhas", 60, false );
            Adicionar_Coluna_Lote( "Mensagem", "Mensagem", 320, false );

            myColuna_Lote_Ordem = Adicionar_Coluna_Lote( "Ordem", "Ordem", 40, false );
            myColuna_Lote_Ordem.Visible = false;

            Adicionar_Coluna_Lote( cntCampo_Chave_Lote, cntCampo_Chave_Lote, 300, false ).Visible = false;

            gridView_Lote.CALTARIX_Ajustar_UI( new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = true,
                Exibir_Painel_Busca = true
            } );

            gridView_Lote.OptionsView.ColumnAutoWidth = false;
            gridView_Lote.CellValueChanged += GridView_Lote_CellValueChanged;
            // While a batch runs the summary label shows progress text, so selection changes only
            // refresh it when no batch is active.
            gridView_Lote.SelectionChanged += delegate( object s, DevExpress.Data.SelectionChangedEventArgs e )
            {
                if ( !myLote_Trabalhando ) Atualizar_Resumo_Lote( string.Empty );
            };
        }

        private GridColumn Adicionar_Coluna_Lote( string sCampo, string sTitulo, int iLargura, bool bEditavel )
        {
            GridColumn objColuna = gridView_Lote.Columns.AddVisible( sCampo );
            objColuna.Caption = sTitulo;
            objColuna.Width = iLargura;
            objColuna.OptionsColumn.AllowEdit = bEditavel;
            return objColuna;
        }

        /// <summary>
        /// Returns the Caminho values of the checked rows; callers compare and remove entries by
        /// full path.
        /// </summary>
        private List<string> Pegar_Marcados_Lote( )
        {
            return gridView_Lote.CALTARIX_Pegar_Chaves( cntCampo_Chave_Lote, true );
        }

        //####################################################################
        private void GridView_Lote_CellValueChanged( object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e )
        {
            if ( e.Column == null || e.Column.FieldName != "Padrao_ID" ) return;

            clsLote_Arquivo objArquivo = gridView_Lote.GetRow( e.RowHandle ) as clsLote_Arquivo;
            if ( objArquivo == null ) return;

            // Keeps the line count only when the user picks the same pattern detection found. For
            // example, detection gave pattern 12 with 40 rows: choosing 15 sets Linhas to null,
            // and choosing 12 again restores 40.
            objArquivo.Linhas = ( objArquivo.Padrao_ID != null && objArquivo.Padrao_ID == objArquivo.Padrao_Previsto && objArquivo.Linhas_Previstas != null ) ? ( int? ) objArquivo.Linhas_Previstas.Count : ( int? ) null;

            if ( objArquivo.Padrao_ID == null )
            {
                objArquivo.Situacao = "Sem padrão";
                objArquivo.Mensagem = "Escolha o padrão na coluna Padrão para poder processar.";

                // Clearing the pattern unchecks the row by marking every other checked key again
                // without this one, because a row without a pattern can't be processed.
                List<string> listMarcados = Pegar_Marcados_Lote( );
                listMarcados.Remove( objArquivo.Caminho );
                gridView_Lote.CALTARIX_Marcar_Chaves( cntCampo_Chave_Lote, listMarcados );
            }
            else
            {
                // Statuses that only meant "can't process yet" become Identificado once a pattern
                // is chosen; Duplicado and Processado keep their status.
                if ( objArquivo.Situacao == "Sem padrão" || objArquivo.Situacao == "Não confere" || objArquivo.Situacao == "Erro" )
                {
                    objArquivo.Situacao = "Identificado";
                }

                // Duplicated rows are not checked automatically, so a repeated table is only
                // imported again if the user checks it by hand.
                if ( objArquivo.Situacao != "Duplicado" ) gridView_Lote.SelectRow( e.RowHandle );

                objArquivo.Mensagem = "Padrão escolhido pelo usuário. As linhas são contadas ao processar.";
            }

            Atualizar_Resumo_Lote( string.Empty );
        }

        //####################################################################
        private void Ordenar_Lote( bool bOrdenar )
        {
            gridView_Lote.ClearSorting( );

            if ( !bOrdenar || myColuna_Lote_Ordem == null ) return;

            myColuna_Lote_Ordem.SortIndex = 0;
            myColuna_Lote_Ordem.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;

            myColuna_Lote_Pasta.SortIndex = 1;
            myColuna_Lote_Pasta.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;

            myColuna_Lote_Arquivo.SortIndex = 2;
            myColuna_Lote_Arquivo.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
        }

        /// <summary>
        /// Writes the summary label: file count, a count for each status that has at least one row,
        /// and the checked count, with the progress text in front when one is given. For example, 5
        /// files, 3 identified, 2 duplicated and 3 checked give "5 arquivo(s)  ·  3 identificado(s)
        /// ·  2 duplicado(s)  ·  3 marcado(s)".
        /// </summary>
        private void Atualizar_Resumo_Lote( string sAndamento )
        {
            if ( myLote.Count == 0 )
            {
                labelControl_Lote_Resumo.Text = string.IsNullOrEmpty( sAndamento ) ? "Nenhuma tabela encontrada. Use Abrir Pasta para listar as tabelas de uma pasta e das subpastas." : sAndamento;
                return;
            }

            List<string> listPartes = new List<string>( );
            listPartes.Add( string.Format( "{0} arquivo(s)", myLote.Count ) );

            Action<string, string> objAdicionar = delegate( string sSituacao, string sTexto )
            {
                int iQtd = myLote.Count( x => x.Situacao == sSituacao );
                if ( iQtd > 0 ) listPartes.Add( string.Format( "{0} {1}", iQtd, sTexto ) );
            };

            objAdicionar( "Identificado", "identificado(s)" );
            objAdicionar( "Não confere", "não confere(m)" );
            objAdicionar( "Sem padrão", "sem padrão" );
            objAdicionar( "Duplicado", "duplicado(s)" );
            objAdicionar( "Processado", "processado(s)" );
            objAdicionar( "Erro", "com erro" );

            listPartes.Add( string.Format( "{0} marcado(s)", Pegar_Marcados_Lote( ).Count ) );

            string sPartes = string.Join( "  ·  ", listPartes );

            labelControl_Lote_Resumo.Text = string.IsNullOrEmpty( sAndamento ) ? sPartes : sAndamento + "  |  " + sPartes;
        }

        /// <summary>
        /// Shows the bar with Maximum at least 1, so a zero total still gives a valid range, and
        /// with the value clamped to the total. The loops pass the index of the current file, so
        /// with 10 files the bar reads 9 of 10 while the last one is handled.
        /// </summary>
        private void Mostrar_Progresso_Lote( int iConcluidos, int iTotal )
        {
            progressBarControl_Lote.Properties.Minimum = 0;
            progressBarControl_Lote.Properties.Maximum = Math.Max( iTotal, 1 );
            progressBarControl_Lote.EditValue = Math.Min( iConcluidos, iTotal );
            progressBarControl_Lote.Visible = true;
        }

        /// <summary>
        /// Commits any open cell edit first, so a pattern just typed in the grid goes through
        /// CellValueChanged before the batch reads the rows. It then sets the busy flag, creates a
        /// new token source, locks editing and drops the sort.
        /// </summary>
        private void Iniciar_Trabalho_Lote( )
        {
            gridView_Lote.CloseEditor( );

            myLote_Trabalhando = true;
            myLote_Cancelamento = new CancellationTokenSource( );
            gridView_Lote.OptionsBehavior.Editable = false;
            Ordenar_Lote( false );
            Gerenciar_Ribbon( );
        }

        /// <summary>
        /// Undoes Iniciar_Trabalho_Lote: clears the flag, disposes and nulls the token source,
        /// unlocks editing, restores the sort, hides the progress bar and refreshes the label and
        /// the ribbon. Anything that needs the token's state must read it before this call.
        /// </summary>
        private void Encerrar_Trabalho_Lote( )
        {
            myLote_Trabalhando = false;

            if ( myLote_Cancelamento != null )
            {
                myLote_Cancelamento.Dispose( );
                myLote_Cancelamento = null;
            }

            gridView_Lote.OptionsBehavior.Editable = true;
            Ordenar_Lote( true );

            progressBarControl_Lote.Visible = false;
            Atualizar_Resumo_Lote( string.Empty );
            Gerenciar_Ribbon( );
        }

        //####################################################################
        private async void ObjBotao_Lote_Abrir_Pasta_ItemClick( object sender, ItemClickEventArgs e )
        {
            if ( myLote_Trabalhando ) return;

            if ( string.IsNullOrEmpty( myLote_Pasta ) ) myLote_Pasta = Registro.Pegar( cntChave_Registro_Lote_Pasta );

            string sPasta;

            using ( XtraFolderBrowserDialog objPasta = new XtraFolderBrowserDialog( ) )
            {
                objPasta.DialogStyle = DevExpress.Utils.CommonDialogs.FolderBrowserDialogStyle.Wide;
                objPasta.Description = "Pasta com as tabelas dos fornecedores. As subpastas também são lidas.";
                if ( !string.IsNullOrEmpty( myLote_Pasta ) && System.IO.Directory.Exists( myLote_Pasta ) ) objPasta.SelectedPath = myLote_Pasta;

                if ( objPasta.ShowDialog( ) != DialogResult.OK ) return;

                sPasta = objPasta.SelectedPath;
            }

            myLote_Pasta = sPasta;

            // Saving the folder is only a convenience; a registry write failure does not stop the
            // listing.
            try
            {
                Registro.Setar( cntChave_Registro_Lote_Pasta, sPasta );
            }
            catch
            {
            }

            List<string> listMarcar = new List<string>( );

            Iniciar_Trabalho_Lote( );

            try
            {
                gridView_Lote.ClearSelection( );
                Atualizar_Resumo_Lote( "Listando os arquivos da pasta..." );

                List<string> listCaminhos = await Task.Run( ( ) => Listar_Tabelas( sPasta ) );

                if ( IsDisposed ) return;

                // Events are held back while the list is refilled, then a single ResetBindings
                // refreshes the grid once instead of once for each file added.
                myLote.RaiseListChangedEvents = false;
                myLote.Clear( );

                foreach ( string sCaminho in listCaminhos )
                {
                    myLote.Add( new clsLote_Arquivo
                    {
                        Caminho = sCaminho,
                        Arquivo = System.IO.Path.GetFileName( sCaminho ),
                        Pasta = Pegar_Pasta_Relativa( sPasta, sCaminho )
                    } );
                }

                myLote.RaiseListChangedEvents = true;
                myLote.ResetBindings( );

                // A copy of the pattern table goes to the worker threads, so they don't read the
                // table bound to the UI editors while it may be in use.
                DataTable objPadroes = myPadroes.Copy( );
                Dictionary<string, clsLote_Arquivo> dicHashes = new Dictionary<string, clsLote_Arquivo>( );
                Dictionary<string, clsLote_Arquivo> dicAssinaturas = new Dictionary<string, clsLote_Arquivo>( );
                CancellationToken objCancelamento = myLote_Cancelamento.Token;

                for ( int i = 0; i < myLote.Count; i++ )
                {
                    if ( objCancelamento.IsCancellationRequested ) break;

                    clsLote_Arquivo objArquivo = myLote[ i ];

                    Mostrar_Progresso_Lote( i, myLote.Count );
                    Atualizar_Resumo_Lote( string.Format( "Lendo {0} de {1}: {2}", i + 1, myLote.Count, objArquivo.Arquivo ) );

                    string sCaminhoArquivo = objArquivo.Caminho;
                    DocumentFormat objFormato = Pegar_Formato( sCaminhoArquivo );

                    // Each file is read as its own task, and the results of one file are applied
                    // before the next starts, which keeps the two duplicate dictionaries
                    // consistent without locks.
                    clsLote_Leitura objDetectado = await Task.Run( ( ) => Detectar_Arquivo( sCaminhoArquivo, objFormato, objPadroes ) );

                    if ( IsDisposed ) return;

                    objArquivo.Hash = objDetectado.Hash;
                    objArquivo.Padrao_ID = objDetectado.Padrao_ID;
                    objArquivo.Padrao_Previsto = objDetectado.Padrao_ID;
                    objArquivo.Linhas_Previstas = objDetectado.Linhas;
                    objArquivo.Linhas = objDetectado.Linhas != null ? ( int? ) objDetectado.Linhas.Count : ( int? ) null;

                    bool bGerou = ( objDetectado.Linhas != null && objDetectado.Linhas.Count > 0 );

                    // Errors are checked first because Hash may be null when the file itself could
                    // not be read; such rows never enter the duplicate dictionaries.
                    if ( objDetectado.Erro != null )
                    {
                        objArquivo.Situacao = "Erro";
                        objArquivo.Mensagem = "Não foi possível ler o arquivo: " + objDetectado.Erro;
                        continue;
                    }

                    clsLote_Arquivo objOutro;

                    // A byte-identical file seen earlier in the listing wins; this one is marked
                    // Duplicado. The hash is recorded before the pattern check, so copies of an
                    // unrecognized file are flagged too.
                    if ( dicHashes.TryGetValue( objDetectado.Hash, out objOutro ) )
                    {
                        objArquivo.Situacao = "Duplicado";
                        objArquivo.Mensagem = "Mesmo conteúdo de " + System.IO.Path.Combine( objOutro.Pasta, objOutro.Arquivo ) + ". Marque só se quiser importar de novo.";
                        continue;
                    }

                    dicHashes.Add( objDetectado.Hash, objArquivo );

                    if ( objDetectado.Padrao_ID == null )
                    {
                        objArquivo.Situacao = "Sem padrão";
                        objArquivo.Mensagem = ( objDetectado.Leram > 1 ) ? string.Format( "{0} padrões conseguem ler este arquivo, então nenhum foi sugerido. Escolha na coluna Padrão.", objDetectado.Leram ) : "Nenhum padrão reconhece este arquivo. Escolha na coluna Padrão ou peça um modelo novo.";
                        continue;
                    }

                    // The signature catches files that differ in bytes but produce the same rows,
                    // such as a table saved as both .xls and .xlsx. Only files that produced rows
                    // take part.
                    if ( bGerou && dicAssinaturas.TryGetValue( objDetectado.Assinatura, out objOutro ) )
                    {
                        objArquivo.Situacao = "Duplicado";
                        objArquivo.Mensagem = string.Format( "Gera as mesmas {0} linha(s) de {1}. O arquivo é outro, mas a tabela lida é igual. Marque só se quiser importar de novo.", objDetectado.Linhas.Count, System.IO.Path.Combine( objOutro.Pasta, objOutro.Arquivo ) );
                        continue;
                    }

                    if ( bGerou )
                    {
                        dicAssinaturas.Add( objDetectado.Assinatura, objArquivo );

                        objArquivo.Situacao = "Identificado";

                        if ( objDetectado.Por_Leitura )
                        {
                            objArquivo.Mensagem = "Nenhum nome de padrão casou, e o " + objDetectado.Codigo_Esquema + " foi reconhecido por ser o único que consegue ler esta planilha.";
                        }

                        // Only rows that end as Identificado are collected for checking; the marks
                        // are applied after Encerrar_Trabalho_Lote restores the grid.
                        listMarcar.Add( objArquivo.Caminho );
                        continue;
                    }

                    // Reached when a pattern was found but produced no rows; Erro_Esquema tells
                    // whether its read failed or simply returned nothing.
                    objArquivo.Situacao = "Não confere";
                    objArquivo.Mensagem = ( objDetectado.Erro_Esquema != null ) ? "O padrão " + objDetectado.Codigo_Esquema + " foi sugerido pelo nome, mas a leitura falhou: " + objDetectado.Erro_Esquema : "O padrão " + objDetectado.Codigo_Esquema + " foi sugerido pelo nome, mas não gerou nenhuma linha. Provável tabela sem preço ou de outro layout.";
                }

                // After a cancel, rows whose Situacao is still Aguardando get a note that they
                // were not read; the rows already classified keep their results.
                if ( objCancelamento.IsCancellationRequested )
                {
                    foreach ( clsLote_Arquivo objArquivo in myLote.Where( x => x.Situacao == "Aguardando" ) )
                    {
                        objArquivo.Mensagem = "Leitura cancelada antes deste arquivo. Use Abrir Pasta de novo para ler.";
                    }
                }
            }
            catch ( Exception objErro )
            {
                if ( IsDisposed ) return;
                Encerrar_Trabalho_Lote( );
                Util.Erros.Processar_Erro( objErro, null );
                return;
            }

            if ( IsDisposed ) return;

            Encerrar_Trabalho_Lote( );

            gridView_Lote.CALTARIX_Marcar_Chaves( cntCampo_Chave_Lote, listMarcar );
        }

        //####################################################################
        private async void ObjBotao_Lote_Processar_ItemClick( object sender, ItemClickEventArgs e )
        {
            if ( myLote_Trabalhando ) return;

            gridView_Lote.CloseEditor( );

            List<string> listChaves = Pegar_Marcados_Lote( );
            // A checked row without a pattern is left out here without any message; the summary's
            // Sem padrão count points to it.
            List<clsLote_Arquivo> listMarcados = myLote.Where( x => listChaves.Contains( x.Caminho ) && x.Padrao_ID != null ).ToList( );

            if ( listMarcados.Count == 0 )
            {
                Util.Mensagem.Exibir_Aviso( "Nenhum arquivo marcado com padrão." + Environment.NewLine + "Marque na caixa de seleção do grid os arquivos que quer processar." );
                return;
            }

            int iQtdJaNaPlanilha = clsPlanilha_Destino.Contar_Linhas( spreadsheetControl_Destino );

            // When the destination already has rows, the user must confirm appending to them;
            // answering No stops before any work starts.
            if ( iQtdJaNaPlanilha > 0 && Util.Mensagem.Exibir_Pergunta_Sim_Nao( string.Format( "A pré-importação já tem {0} linha(s). As linhas dos {1} arquivo(s) serão acrescentadas a elas.", iQtdJaNaPlanilha, listMarcados.Count ) + Environment.NewLine + Environment.NewLine + "Continuar? Para começar do zero, responda Não e use Limpar Pré-Importação antes." ) == DialogResult.No ) return;

            int iProcessados = 0;
            int iErros = 0;
            int iLinhas = 0;

            Iniciar_Trabalho_Lote( );

            try
            {
                CancellationToken objCancelamento = myLote_Cancelamento.Token;

                for ( int i = 0; i < listMarcados.Count; i++ )
                {
                    if ( objCancelamento.IsCancellationRequested ) break;

                    clsLote_Arquivo objArquivo = listMarcados[ i ];

                    Mostrar_Progresso_Lote( i, listMarcados.Count );
                    Atualizar_Resumo_Lote( string.Format( "Processando {0} de {1}: {2}", i + 1, listMarcados.Count, objArquivo.Arquivo ) );

                    List<clsLinha_Destino> listGerados;

                    // When the pattern is still the one detection found, the rows previewed then
                    // are reused and the file is not read again; otherwise it is read with the
                    // chosen schema.
                    if ( objArquivo.Linhas_Previstas != null && objArquivo.Padrao_Previsto == objArquivo.Padrao_ID )
                    {
                        listGerados = objArquivo.Linhas_Previstas;
                    }
                    else
                    {
                        DataRow[] arrRows = myPadroes.Select( string.Format( "ID = {0}", objArquivo.Padrao_ID.Value ) );
                        string sCodigo_Esquema = arrRows.Length > 0 ? arrRows[ 0 ][ "fenvetor_iptbp_codigo" ].ToString( ).Trim( ) : string.Empty;

                        IEsquema objEsquema = clsEsquema_Fabrica.Criar( sCodigo_Esquema );
                        if ( objEsquema == null )
                        {
                            objArquivo.Situacao = "Erro";
                            objArquivo.Mensagem = "O padrão " + sCodigo_Esquema + " ainda não possui rotina de leitura implementada.";
                            iErros++;
                            continue;
                        }

                        clsEsquema_Contexto objContexto = clsEsquema_Contexto.Criar( arrRows[ 0 ], objArquivo.Caminho );
                        string sCaminhoArquivo = objArquivo.Caminho;
                        DocumentFormat objFormato = Pegar_Formato( sCaminhoArquivo );

                        // Reads the file on a worker thread with its own Workbook, leaving the
                        // source sheet shown to the user untouched.
                        clsLote_Leitura objLeitura = await Task.Run( ( ) => Processar_Arquivo( sCaminhoArquivo, objFormato, objEsquema, objContexto ) );

                        if ( IsDisposed ) return;

                        if ( objLeitura.Erro != null )
                        {
                            objArquivo.Situacao = "Erro";
                            objArquivo.Mensagem = objLeitura.Erro;
                            iErros++;
                            continue;
                        }

                        listGerados = objLeitura.Linhas;
                    }

                    //###### Acrescenta na pré-importação já na thread de tela
                    clsPlanilha_Destino.Acrescentar( spreadsheetControl_Destino, listGerados );

                    objArquivo.Linhas = listGerados.Count;
                    objArquivo.Situacao = "Processado";
                    objArquivo.Mensagem = ( listGerados.Count == 0 ) ? "Nenhuma linha gerada. Confira se o padrão corresponde ao arquivo." : string.Empty;

                    // Removing the key unchecks the row in the final marking; rows that failed or
                    // were not reached stay checked.
                    listChaves.Remove( objArquivo.Caminho );

                    iProcessados++;
                    iLinhas = iLinhas + listGerados.Count;
                }
            }
            catch ( Exception objErro )
            {
                if ( IsDisposed ) return;
                Encerrar_Trabalho_Lote( );
                gridView_Lote.CALTARIX_Marcar_Chaves( cntCampo_Chave_Lote, listChaves );
                Util.Erros.Processar_Erro( objErro, null );
                return;
            }

            if ( IsDisposed ) return;

            // Read before Encerrar_Trabalho_Lote, which disposes the token source and sets the
            // field to null.
            bool bCancelado = myLote_Cancelamento.IsCancellationRequested;

            Encerrar_Trabalho_Lote( );

            //###### Quem não foi processado continua marcado para a próxima vez
            gridView_Lote.CALTARIX_Marcar_Chaves( cntCampo_Chave_Lote, listChaves );

            if ( iProcessados > 0 ) xtraTabControl_Importador.SelectedTabPage = xtraTabPage_Destino;

            StringBuilder objMensagem = new StringBuilder( );
            objMensagem.AppendLine( string.Format( "{0} arquivo(s) processado(s), {1} linha(s) acrescentada(s) à pré-importação.", iProcessados, iLinhas ) );

            if ( iErros > 0 ) objMensagem.AppendLine( string.Format( "{0} arquivo(s) com erro. O motivo está na coluna Mensagem.", iErros ) );
            // The count left is marked minus processed minus failed. For example, 10 checked, 4
            // processed and 1 error after a cancel report 5.
            if ( bCancelado ) objMensagem.AppendLine( string.Format( "Processamento cancelado. {0} arquivo(s) continuam marcados para a próxima vez.", listMarcados.Count - iProcessados - iErros ) );

            if ( iErros > 0 )
            {
                Util.Mensagem.Exibir_Aviso( objMensagem.ToString( ).TrimEnd( ) );
            }
            else
            {
                Util.Mensagem.Exibir_Informacao( objMensagem.ToString( ).TrimEnd( ) );
            }
        }

        //####################################################################
        private static List<string> Listar_Tabelas( string sPasta )
        {
            string[ ] arrExtensoes = { ".xls", ".xlsx", ".xlsm", ".xlsb" };

            return System.IO.Directory.EnumerateFiles( sPasta, "*.*", System.IO.SearchOption.AllDirectories ).Where( x => arrExtensoes.Contains( System.IO.Path.GetExtension( x ).ToLower( ) ) ).Where( x => !System.IO.Path.GetFileName( x ).StartsWith( "~$" ) ).OrderBy( x => System.IO.Path.GetDirectoryName( x ), StringComparer.CurrentCultureIgnoreCase ).ThenBy( x => System.IO.Path.GetFileNameWithoutExtension( x ), StringComparer.CurrentCultureIgnoreCase ).ThenBy( x => System.IO.Path.GetExtension( x ), StringComparer.CurrentCultureIgnoreCase ).ToList( );
        }

        /// <summary>
        /// Gives the file's folder relative to the parent of the chosen folder, so the chosen
        /// folder's own name is kept. For example, base C:\Tabelas\Forn and file
        /// C:\Tabelas\Forn\Sul\a.xlsx give "Forn\Sul". A file not under that prefix gets its full
        /// folder.
        /// </summary>
        private static string Pegar_Pasta_Relativa( string sPasta_Base, string sCaminho )
        {
            string sInicioComPasta = sPasta_Base.TrimEnd( System.IO.Path.DirectorySeparatorChar );
            string sPastaPai = System.IO.Path.GetDirectoryName( sInicioComPasta );
            // When the base has no parent, the base itself is used as the prefix.
            string sInicioDoCaminho = ( ( string.IsNullOrEmpty( sPastaPai ) ) ? sInicioComPasta : sPastaPai ).TrimEnd( System.IO.Path.DirectorySeparatorChar );
            string sInicio = sInicioDoCaminho + System.IO.Path.DirectorySeparatorChar;
            string sPastaArquivo = System.IO.Path.GetDirectoryName( sCaminho ) + System.IO.Path.DirectorySeparatorChar;

            if ( sPastaArquivo.StartsWith( sInicio, StringComparison.OrdinalIgnoreCase ) )
            {
                return sPastaArquivo.Substring( sInicio.Length ).TrimEnd( System.IO.Path.DirectorySeparatorChar );
            }

            return System.IO.Path.GetDirectoryName( sCaminho );
        }

        /// <summary>
        /// Reads the whole file into memory with FileShare.ReadWrite, so a file another process
        /// holds open for writing can still be read. The same bytes feed the hash and the workbook
        /// load, so each file is read from disk once.
        /// </summary>
        private static byte[] Ler_Arquivo( string sCaminho )
        {
            using ( System.IO.FileStream objArquivo = new System.IO.FileStream( sCaminho, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite ) )
            using ( System.IO.MemoryStream objMemoria = new System.IO.MemoryStream( ) )
            {
                objArquivo.CopyTo( objMemoria );
                return objMemoria.ToArray( );
            }
        }

        /// <summary>
        /// Returns the MD5 of the bytes as 32 uppercase hex digits without dashes, used only to
        /// tell identical content apart.
        /// </summary>
        private static string Calcular_Hash( byte[] arrConteudo )
        {
            using ( System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create( ) )
            {
                return BitConverter.ToString( md5.ComputeHash( arrConteudo ) ).Replace( "-", string.Empty );
            }
        }

        //###### Arquivos diferentes podem gerar o mesmo conteúdo (o mesmo
        //###### fornecedor manda a tabela em xls e xlsx): a segunda cópia
        //###### não entra na pré-importação.
        private static string Calcular_Assinatura( List<clsLinha_Destino> listLinhas )
        {
            System.Globalization.CultureInfo objCultura = System.Globalization.CultureInfo.InvariantCulture;
            StringBuilder objEstrutura = new StringBuilder( );

            foreach ( clsLinha_Destino objLinha in listLinhas )
            {
                foreach ( object objValor in new object[]
                {
                    objLinha.Codigo_Fornecedor, objLinha.Fornecedor, objLinha.Tipo_Produto, objLinha.Nome_Produto,
                    objLinha.Descricao_Acabamento, objLinha.Detalhamento_Acabamento, objLinha.Revestimento, objLinha.Detalhamento_Revestimento,
                    objLinha.Largura, objLinha.Profundidade, objLinha.Altura, objLinha.Design, objLinha.Info_Adicionais,
                    objLinha.Referencia_Fornecedor, objLinha.Linha_Produto, objLinha.Custo, objLinha.Unidade, objLinha.Prazo,
                    objLinha.Mkt_Up, objLinha.Desconto, objLinha.IPI, objLinha.Foto
                } )
                {
                    objEstrutura.Append( Convert.ToString( objValor, objCultura ) ).Append( '\u001F' );
                }

                objEstrutura.Append( '\u001E' );
            }

            return Calcular_Hash( Encoding.UTF8.GetBytes( objEstrutura.ToString( ) ) );
        }

        /// <summary>
        /// Runs on a worker thread and never throws: any failure is kept in Erro. When no pattern
        /// is found, only Hash, Por_Leitura and Leram are filled; otherwise pattern, rows and
        /// schema error are added, and the signature only when identification confirmed the match.
        /// </summary>
        private static clsLote_Leitura Detectar_Arquivo( string sCaminho, DocumentFormat objFormato, DataTable objPadroes )
        {
            clsLote_Leitura objRetorno = new clsLote_Leitura( );

            try
            {
                byte[] arrConteudo = Ler_Arquivo( sCaminho );
                objRetorno.Hash = Calcular_Hash( arrConteudo );

                using ( Workbook objDocumento = new Workbook( ) )
                {
                    objDocumento.LoadDocument( arrConteudo, objFormato );

                    clsEsquema_Identificacao objIdentificacao = clsEsquema_Identificador.Identificar( objDocumento, objPadroes, sCaminho );

                    objRetorno.Por_Leitura = objIdentificacao.Por_Leitura;
                    objRetorno.Leram = objIdentificacao.Leram;

                    if ( objIdentificacao.Padrao == null ) return objRetorno;

                    objRetorno.Padrao_ID = Convert.ToInt32( objIdentificacao.Padrao[ "ID" ] );
                    objRetorno.Codigo_Esquema = objIdentificacao.Codigo_Esquema;
                    objRetorno.Linhas = objIdentificacao.Linhas;
                    objRetorno.Erro_Esquema = objIdentificacao.Erro;

                    if ( objIdentificacao.Confere )
                    {
                        objRetorno.Assinatura = Calcular_Assinatura( objRetorno.Linhas );
                    }
                }
            }
            catch ( Exception objErro )
            {
                objRetorno.Erro = objErro.Message;
            }

            return objRetorno;
        }

        //###### Documento próprio por tarefa: cada processamento monta e
        //###### calcula a planilha dele, sem disputa.
        private static clsLote_Leitura Processar_Arquivo( string sCaminho, DocumentFormat objFormato, IEsquema objEsquema, clsEsquema_Contexto objContexto )
        {
            clsLote_Leitura objRetorno = new clsLote_Leitura( );

            try
            {
                byte[] arrConteudo = Ler_Arquivo( sCaminho );

                using ( Workbook objDocumento = new Workbook( ) )
                {
                    objDocumento.LoadDocument( arrConteudo, objFormato );

                    objRetorno.Linhas = clsEsquema_Processador.Processar( objEsquema, objDocumento, objContexto );
                }
            }
            catch ( Exception objErro )
            {
                objRetorno.Erro = objErro.Message;
            }

            return objRetorno;
        }

        /// <summary>
        /// Carries a worker's result back to the UI thread. Erro means the file could not be read
        /// or loaded, while Erro_Esquema is the failure identification reported for the pattern;
        /// Leram is the number of patterns that could read the file.
        /// </summary>
        private class clsLote_Leitura
        {
            public string Hash;
            public int? Padrao_ID;
            public string Codigo_Esquema;
            public List<clsLinha_Destino> Linhas;
            public string Assinatura;
            public string Erro;
            public string Erro_Esquema;
            public bool Por_Leitura;
            public int Leram;
        }

        #endregion

        #region "Component Designer generated code"

        /// <summary>
        /// Container for non-visual components; the SVG collection, the file dialog and the
        /// DXErrorProvider created in Inicializar_Componentes are disposed with it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Importador;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Origem;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Destino;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheetControl_Origem;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheetControl_Destino;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraEditors.XtraOpenFileDialog xtraOpenFileDialog;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_Arquivo;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Padrao;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Lote;
        private DevExpress.XtraGrid.GridControl gridControl_Lote;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Lote;
        private DevExpress.XtraEditors.LabelControl labelControl_Lote_Resumo;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl_Lote;

        /// <summary>
        /// Disposing the container also releases the error provider created at run time, since it
        /// was registered in the container.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer layout: a top panel with the file path and the pattern lookup, over a tab
        /// control with the source sheet, the destination sheet and the batch tab, which holds the
        /// summary label, the progress bar and the grid. The named SVG images here are the ones the
        /// ribbon buttons look up.
        /// </summary>
        private void InitializeComponent( )
        {
            this.components = new System.ComponentModel.Container( );
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( uscManutencao_Importador_Excel ) );
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl( );
            this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl( );
            this.searchLookUpEdit_Padrao = new DevExpress.XtraEditors.SearchLookUpEdit( );
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView( );
            this.textEdit_Arquivo = new DevExpress.XtraEditors.TextEdit( );
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup( );
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem( );
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem( );
            this.xtraTabControl_Importador = new DevExpress.XtraTab.XtraTabControl( );
            this.xtraTabPage_Origem = new DevExpress.XtraTab.XtraTabPage( );
            this.spreadsheetControl_Origem = new DevExpress.XtraSpreadsheet.SpreadsheetControl( );
            this.xtraTabPage_Destino = new DevExpress.XtraTab.XtraTabPage( );
            this.spreadsheetControl_Destino = new DevExpress.XtraSpreadsheet.SpreadsheetControl( );
            this.xtraTabPage_Lote = new DevExpress.XtraTab.XtraTabPage( );
            this.gridControl_Lote = new DevExpress.XtraGrid.GridControl( );
            this.gridView_Lote = new DevExpress.XtraGrid.Views.Grid.GridView( );
            this.labelControl_Lote_Resumo = new DevExpress.XtraEditors.LabelControl( );
            this.progressBarControl_Lote = new DevExpress.XtraEditors.ProgressBarControl( );
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection( this.components );
            this.xtraOpenFileDialog = new DevExpress.XtraEditors.XtraOpenFileDialog( this.components );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.panelControl1 ) ).BeginInit( );
            this.panelControl1.SuspendLayout( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.dataLayoutControl1 ) ).BeginInit( );
            this.dataLayoutControl1.SuspendLayout( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.searchLookUpEdit_Padrao.Properties ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.searchLookUpEdit1View ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.textEdit_Arquivo.Properties ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.Root ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem1 ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem3 ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.xtraTabControl_Importador ) ).BeginInit( );
            this.xtraTabControl_Importador.SuspendLayout( );
            this.xtraTabPage_Origem.SuspendLayout( );
            this.xtraTabPage_Destino.SuspendLayout( );
            this.xtraTabPage_Lote.SuspendLayout( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.gridControl_Lote ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.gridView_Lote ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.progressBarControl_Lote.Properties ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.svgImageCollection ) ).BeginInit( );
            this.SuspendLayout( );
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add( this.dataLayoutControl1 );
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point( 0, 0 );
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size( 909, 55 );
            this.panelControl1.TabIndex = 0;
            // 
            // dataLayoutControl1
            // 
            this.dataLayoutControl1.Controls.Add( this.searchLookUpEdit_Padrao );
            this.dataLayoutControl1.Controls.Add( this.textEdit_Arquivo );
            this.dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataLayoutControl1.Location = new System.Drawing.Point( 2, 2 );
            this.dataLayoutControl1.Name = "dataLayoutControl1";
            this.dataLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle( 1223, 0, 650, 400 );
            this.dataLayoutControl1.Root = this.Root;
            this.dataLayoutControl1.Size = new System.Drawing.Size( 905, 51 );
            this.dataLayoutControl1.TabIndex = 0;
            this.dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // searchLookUpEdit_Padrao
            // 
            this.searchLookUpEdit_Padrao.Location = new System.Drawing.Point( 118, 26 );
            this.searchLookUpEdit_Padrao.Name = "searchLookUpEdit_Padrao";
            this.searchLookUpEdit_Padrao.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
            this.searchLookUpEdit_Padrao.Properties.PopupView = this.searchLookUpEdit1View;
            this.searchLookUpEdit_Padrao.Size = new System.Drawing.Size( 785, 20 );
            this.searchLookUpEdit_Padrao.StyleController = this.dataLayoutControl1;
            this.searchLookUpEdit_Padrao.TabIndex = 6;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // textEdit_Arquivo
            // 
            this.textEdit_Arquivo.Location = new System.Drawing.Point( 48, 2 );
            this.textEdit_Arquivo.Name = "textEdit_Arquivo";
            this.textEdit_Arquivo.Properties.ReadOnly = true;
            this.textEdit_Arquivo.Size = new System.Drawing.Size( 855, 20 );
            this.textEdit_Arquivo.StyleController = this.dataLayoutControl1;
            this.textEdit_Arquivo.TabIndex = 4;
            this.textEdit_Arquivo.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3} );
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding( 0, 0, 0, 0 );
            this.Root.Size = new System.Drawing.Size( 905, 51 );
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Arquivo;
            this.layoutControlItem1.Location = new System.Drawing.Point( 0, 0 );
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size( 905, 24 );
            this.layoutControlItem1.Text = "Arquivo:";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem1.TextSize = new System.Drawing.Size( 41, 13 );
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.searchLookUpEdit_Padrao;
            this.layoutControlItem3.Location = new System.Drawing.Point( 0, 24 );
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size( 905, 27 );
            this.layoutControlItem3.Text = "Padrão de Importação:";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem3.TextSize = new System.Drawing.Size( 111, 13 );
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // xtraTabControl_Importador
            // 
            this.xtraTabControl_Importador.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Importador.Location = new System.Drawing.Point( 0, 55 );
            this.xtraTabControl_Importador.Name = "xtraTabControl_Importador";
            this.xtraTabControl_Importador.SelectedTabPage = this.xtraTabPage_Origem;
            this.xtraTabControl_Importador.Size = new System.Drawing.Size( 909, 433 );
            this.xtraTabControl_Importador.TabIndex = 1;
            this.xtraTabControl_Importador.TabPages.AddRange( new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Origem,
            this.xtraTabPage_Destino,
            this.xtraTabPage_Lote} );
            // 
            // xtraTabPage_Origem
            // 
            this.xtraTabPage_Origem.Controls.Add( this.spreadsheetControl_Origem );
            this.xtraTabPage_Origem.ImageOptions.SvgImage = ( ( DevExpress.Utils.Svg.SvgImage ) ( resources.GetObject( "xtraTabPage_Origem.ImageOptions.SvgImage" ) ) );
            this.xtraTabPage_Origem.ImageOptions.SvgImageSize = new System.Drawing.Size( 20, 20 );
            this.xtraTabPage_Origem.Name = "xtraTabPage_Origem";
            this.xtraTabPage_Origem.Size = new System.Drawing.Size( 907, 401 );
            this.xtraTabPage_Origem.Text = "Planilha de Origem";
            // 
            // spreadsheetControl_Origem
            // 
            this.spreadsheetControl_Origem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spreadsheetControl_Origem.Location = new System.Drawing.Point( 0, 0 );
            this.spreadsheetControl_Origem.Name = "spreadsheetControl_Origem";
            this.spreadsheetControl_Origem.Size = new System.Drawing.Size( 907, 401 );
            this.spreadsheetControl_Origem.TabIndex = 0;
            this.spreadsheetControl_Origem.Text = "spreadsheetControl1";
            // 
            // xtraTabPage_Destino
            // 
            this.xtraTabPage_Destino.Controls.Add( this.spreadsheetControl_Destino );
            this.xtraTabPage_Destino.ImageOptions.SvgImage = ( ( DevExpress.Utils.Svg.SvgImage ) ( resources.GetObject( "xtraTabPage_Destino.ImageOptions.SvgImage" ) ) );
            this.xtraTabPage_Destino.ImageOptions.SvgImageSize = new System.Drawing.Size( 20, 20 );
            this.xtraTabPage_Destino.Name = "xtraTabPage_Destino";
            this.xtraTabPage_Destino.Size = new System.Drawing.Size( 907, 371 );
            this.xtraTabPage_Destino.Text = "Planilha de Pré-Importação";
            // 
            // spreadsheetControl_Destino
            // 
            this.spreadsheetControl_Destino.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spreadsheetControl_Destino.Location = new System.Drawing.Point( 0, 0 );
            this.spreadsheetControl_Destino.Name = "spreadsheetControl_Destino";
            this.spreadsheetControl_Destino.Size = new System.Drawing.Size( 907, 371 );
            this.spreadsheetControl_Destino.TabIndex = 1;
            this.spreadsheetControl_Destino.Text = "spreadsheetControl2";
            // 
            // xtraTabPage_Lote
            // 
            this.xtraTabPage_Lote.Controls.Add( this.gridControl_Lote );
            this.xtraTabPage_Lote.Controls.Add( this.progressBarControl_Lote );
            this.xtraTabPage_Lote.Controls.Add( this.labelControl_Lote_Resumo );
            this.xtraTabPage_Lote.Name = "xtraTabPage_Lote";
            this.xtraTabPage_Lote.Size = new System.Drawing.Size( 907, 371 );
            this.xtraTabPage_Lote.Text = "Lote de Arquivos";
            // 
            // gridControl_Lote
            // 
            this.gridControl_Lote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Lote.Location = new System.Drawing.Point( 0, 24 );
            this.gridControl_Lote.MainView = this.gridView_Lote;
            this.gridControl_Lote.Name = "gridControl_Lote";
            this.gridControl_Lote.Size = new System.Drawing.Size( 907, 347 );
            this.gridControl_Lote.TabIndex = 1;
            this.gridControl_Lote.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Lote} );
            // 
            // gridView_Lote
            // 
            this.gridView_Lote.GridControl = this.gridControl_Lote;
            this.gridView_Lote.Name = "gridView_Lote";
            this.gridView_Lote.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl_Lote_Resumo
            // 
            this.labelControl_Lote_Resumo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Lote_Resumo.Location = new System.Drawing.Point( 0, 0 );
            this.labelControl_Lote_Resumo.Name = "labelControl_Lote_Resumo";
            this.labelControl_Lote_Resumo.Padding = new System.Windows.Forms.Padding( 6, 5, 6, 5 );
            this.labelControl_Lote_Resumo.Size = new System.Drawing.Size( 907, 24 );
            this.labelControl_Lote_Resumo.TabIndex = 0;
            this.labelControl_Lote_Resumo.Text = "Use Abrir Pasta para listar as tabelas de uma pasta e das subpastas.";
            // 
            // progressBarControl_Lote
            // 
            this.progressBarControl_Lote.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressBarControl_Lote.Location = new System.Drawing.Point( 0, 24 );
            this.progressBarControl_Lote.Name = "progressBarControl_Lote";
            this.progressBarControl_Lote.Properties.ShowTitle = true;
            this.progressBarControl_Lote.Properties.PercentView = true;
            this.progressBarControl_Lote.Properties.Step = 1;
            this.progressBarControl_Lote.Size = new System.Drawing.Size( 907, 18 );
            this.progressBarControl_Lote.TabIndex = 2;
            this.progressBarControl_Lote.Visible = false;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add( "exporttoxlsx", "image://svgimages/export/exporttoxlsx.svg" );
            this.svgImageCollection.Add( "delete", "image://svgimages/dashboards/delete.svg" );
            this.svgImageCollection.Add( "open", "image://svgimages/actions/open.svg" );
            this.svgImageCollection.Add( "stop", "image://svgimages/icon builder/security_stop.svg" );
            this.svgImageCollection.Add( "printquick", "image://svgimages/outlook inspired/printquick.svg" );
            // 
            // xtraOpenFileDialog
            // 
            this.xtraOpenFileDialog.FileName = "xtraOpenFileDialog1";
            // 
            // uscManutencao_Importador_Excel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.xtraTabControl_Importador );
            this.Controls.Add( this.panelControl1 );
            this.Name = "uscManutencao_Importador_Excel";
            this.Size = new System.Drawing.Size( 909, 488 );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.panelControl1 ) ).EndInit( );
            this.panelControl1.ResumeLayout( false );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.dataLayoutControl1 ) ).EndInit( );
            this.dataLayoutControl1.ResumeLayout( false );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.searchLookUpEdit_Padrao.Properties ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.searchLookUpEdit1View ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.textEdit_Arquivo.Properties ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.Root ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem1 ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem3 ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.xtraTabControl_Importador ) ).EndInit( );
            this.xtraTabControl_Importador.ResumeLayout( false );
            this.xtraTabPage_Origem.ResumeLayout( false );
            this.xtraTabPage_Destino.ResumeLayout( false );
            this.xtraTabPage_Lote.ResumeLayout( false );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.gridControl_Lote ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.gridView_Lote ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.progressBarControl_Lote.Properties ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.svgImageCollection ) ).EndInit( );
            this.ResumeLayout( false );
        }

        #endregion
    }
}
