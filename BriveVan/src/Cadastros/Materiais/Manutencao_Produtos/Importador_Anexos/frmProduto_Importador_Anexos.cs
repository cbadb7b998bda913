/*
 * Imports files from a chosen folder as product attachments. Processar scans the folder for files
 * whose name, or whose folder's name, begins with a product ID, and looks those IDs up in batches
 * against the Product table. Unless Revisão = Sim is chosen, it also drops files already attached
 * to their product, then binds what is left in myArquivos to the grid with every row selected.
 * Importar works from the grid's selected rows that are not yet imported. For each one it uploads
 * the file into the repository named by the ERP parameter, inserts a Produto_Anexos record,
 * applies the chosen tags, and writes the outcome into the row's Resultado. The steps must run in
 * order: choose a path, then analyse, then import. Picking a new path through Definir_Caminho
 * clears myArquivos, so an import always works on the files of the last analysis.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Funcoes;
using CALTARIX.IO;
using CALTARIX.Winforms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Objetos.Repositorio;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

#endregion

namespace BriveVan.Cadastros.Materiais.Manutencao_Produtos.Importador_Anexos
{
    /// <summary>
    /// Holds one analysis at a time in myArquivos. The enabled state of the path button, the
    /// parameter tab, the file tab and the two ribbon buttons is switched on and off around that
    /// list, so Importar can only run against a list that Processar has just built.
    /// </summary>
    public class frmProduto_Importador_Anexos : XtraForm
    {
        #region Constantes

        /// <summary>
        /// Compared with radioGroup1.EditValue. The designer's default value "ARQUIVO" selects the
        /// branch that takes the ID from each file's name.
        /// </summary>
        private const string cntMapeamento_Pasta = "PASTA";
        /// <summary>
        /// Compared with radioGroup_Revisao.EditValue, whose designer default is "REVISAO_NAO".
        /// Processar and Carregar_Anexos_Existentes both read this value and must agree on it.
        /// </summary>
        private const string cntRevisao_Sim = "REVISAO_SIM";
        /// <summary>
        /// The combo key for the short product code. When it is chosen, IDs are normalised as
        /// integers, non-numeric IDs are dropped, and the IN list is built without quotes.
        /// </summary>
        private const string cntCampo_ID_Numerico = "prod_codigo_resumido";
        /// <summary>
        /// Shared by the product query and the attachment query. For example, 1,000 distinct IDs
        /// give two queries of 500 each.
        /// </summary>
        private const int cntTamanho_Lote_Consulta = 500;

        #endregion

        #region Variáveis

        /// <summary>
        /// Filled by Processar and bound to the grid by Atualizar_Grid. Processar replaces it with
        /// a new sorted list, so the grid's DataSource always points at that new instance. Importar
        /// reaches these objects only through grid row handles.
        /// </summary>
        private List<clsArquivo> myArquivos = [];

        #endregion

        #region Construtores

        /// <summary>
        /// InitializeComponent must run first, because Inicializar_Componentes and every handler
        /// wired below use the controls it creates.
        /// </summary>
        public frmProduto_Importador_Anexos()
        {
            InitializeComponent();
            Inicializar_Componentes();

            // Botão que permite localizar o local dos arquivos.
            simpleButton_Browse.Click += (s, e) =>
            {
                xtraFolderBrowserDialog.DialogStyle = DevExpress.Utils.CommonDialogs.FolderBrowserDialogStyle.Compact;
                xtraFolderBrowserDialog.Description = "Selecione a pasta que contém os arquivos a serem importados";
                xtraFolderBrowserDialog.ShowNewFolderButton = false;

                // The dialog opens on the current path so the user can start browsing from there.
                if (!string.IsNullOrWhiteSpace(textEdit_Caminho.Text)) xtraFolderBrowserDialog.SelectedPath = textEdit_Caminho.Text;

                // A cancelled dialog leaves the path and the current analysis as they were.
                if (xtraFolderBrowserDialog.ShowDialog() != DialogResult.OK) return;

                // Definir_Caminho clears the analysis even when the same folder is picked again.
                Definir_Caminho(xtraFolderBrowserDialog.SelectedPath);
            };

            // Botão "Analisar Local".
            barButtonItem_Processar.ItemClick += (s, e) => { Processar(); };

            // Botão "Importar Arquivos".
            barButtonItem_Importar.ItemClick += (s, e) => { Importar(); };

            // The repository is loaded on Shown, not in the constructor. The form is already
            // visible when a database error is shown or the controls are switched off.
            Shown += (s, e) => { Carregar_Repositorio(); };
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Sets the grid, progress, enabled and combo states the form starts in.
        /// Carregar_Repositorio can then switch off more controls once the form is shown.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);
            this.CALTARIX_Ajustar_Icone(svgImageCollection["open2"]);

            // Ajusta o grid de resultado da leitura.
            ExtGridView.GridView_Atributos SettingView = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            };
            // Importar builds its work list from the grid's selected rows. The selection set up
            // here is therefore what the user marks files with.
            gridView_Arquivos.CALTARIX_Ajustar_UI(SettingView);

            // Oculta a barra de progresso até o processamento começar.
            layoutControlItem_Progresso.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            simpleLabelItem_Progresso.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // The red "no repository" label stays hidden unless Carregar_Repositorio finds no
            // repository.
            simpleLabelItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // A listagem começa desabilitada e aparece depois do "Analisar Local".
            layoutControlGroup_Arquivos.Enabled = false;
            barButtonItem_Processar.Enabled = false;
            // Processar is first enabled by Definir_Caminho, once a non-blank path is set.
            barButtonItem_Importar.Enabled = false;

            // Combo que define com o que o nome do arquivo é mapeado para o produto.
            comboBoxEdit_ID_Produto.Properties.BeginUpdate();
            // Each item key is a Product column name. Carregar_Produtos puts that key straight
            // into the SELECT and WHERE of its query.
            comboBoxEdit_ID_Produto.CALTARIX_Adicionar_Item("prod_bar__code", "Código do Produto (ATENÇÃO: Não aceita códigos com espaços)");
            comboBoxEdit_ID_Produto.CALTARIX_Adicionar_Item(cntCampo_ID_Numerico, "Código Resumido do Produto");
            comboBoxEdit_ID_Produto.CALTARIX_Adicionar_Item("prod_codigo_gtin", "Código GTIN");
            comboBoxEdit_ID_Produto.Properties.EndUpdate();
            // Index 0 selects prod_bar__code, so the combo starts with an item chosen and
            // Validar_Parametros normally passes that check.
            comboBoxEdit_ID_Produto.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs once, on Shown. It reads the repository from the ERP parameter and, when found,
        /// fills the tag editor from the repository's own connection. It does not keep the
        /// repository or its connections: Importar looks them up again.
        /// </summary>
        private void Carregar_Repositorio()
        {
            ConexaoSqlClient objConexao = null;
            ConexaoSqlClient objConexao_Repositorio = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // A null here covers both a blank parameter and an ID that Carregar could not
                // load.
                clsRepositorio_Local objRepositorio = Pegar_Repositorio_Anexos(objConexao);

                // Without a repository, every input and command is switched off, and the red
                // warning label stays visible.
                if (objRepositorio == null)
                {
                    simpleLabelItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                    // Sem repositório configurado é impossível importar o anexo.
                    simpleButton_Browse.Enabled = false;
                    layoutControlGroup_Parametros.Enabled = false;
                    barButtonItem_Processar.Enabled = false;
                    barButtonItem_Importar.Enabled = false;

                    return;
                }

                // If this connection is null the tag list stays empty but the controls stay
                // enabled. Importar then shows its own warning when it fails to open the
                // connection.
                objConexao_Repositorio = Repositorio.Pegar_Conexao_Por_ID(objConexao, objRepositorio.ID);

                // Carrega as etiquetas existentes do repositório dos anexos de produtos.
                if (objConexao_Repositorio != null) tokenEdit_Etiquetas.CALTARIX_Carregar_Etiquetas(objConexao_Repositorio, "");
            }
            catch (Exception ex)
            {
                // An exception leaves the controls enabled as they were, since the code that
                // switches them off is never reached.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Each connection is closed only when it exists and is open. This covers the early
                // return and an exception thrown partway through.
                if (objConexao_Repositorio is {Estado_Conexao: ConnectionState.Open}) objConexao_Repositorio.Fechar();
                if (objConexao is {Estado_Conexao: ConnectionState.Open}) objConexao.Fechar();
            }
        }

        /// <summary>
        /// The only place the read-only path box is written.
        /// </summary>
        private void Definir_Caminho(string caminho)
        {
            textEdit_Caminho.Text = caminho;

            myArquivos.Clear();
            gridControl_Arquivos.DataSource = null;
            // With the list cleared, the file tab is switched off until a new analysis fills it
            // again.
            layoutControlGroup_Arquivos.Enabled = false;

            // A new path clears the last analysis. This stops an import of files found under a
            // different folder.
            barButtonItem_Processar.Enabled = !string.IsNullOrWhiteSpace(caminho);
            barButtonItem_Importar.Enabled = false;
        }

        /// <summary>
        /// Builds myArquivos in three stages: folder scan, product lookup, and the
        /// existing-attachment check. It counts files that were dropped because no product matched
        /// or because they were already attached, and shows those counts at the end.
        /// </summary>
        private void Processar()
        {
            // Validation runs before anything is cleared, so a failed check keeps the previous
            // analysis in the grid.
            if (!Validar_Parametros()) return;

            myArquivos.Clear();
            gridControl_Arquivos.DataSource = null;
            // Importar is switched off while the list is rebuilt. Habilitar_Comandos in the
            // finally block switches it back on only when files were found.
            barButtonItem_Importar.Enabled = false;

            int qtdSem_Produto = 0;
            // These two counts, together with myArquivos.Count, make up the summary message. Each
            // candidate adds to exactly one of the three.
            int qtdJa_Anexada = 0;
            ConexaoSqlClient objConexao = null;

            try
            {
                Util.Trabalho.Iniciar("Analisando o local dos arquivos, aguarde.", false);
                Exibir_Progresso(true);
                // Commands are switched off before Atualizar_Progresso calls DoEvents, so a click
                // during the scan cannot start a second analysis or an import.
                Habilitar_Comandos(false);

                Atualizar_Progresso("Varrendo a pasta selecionada...", 0, 0);

                // 1) Varre a pasta e monta os IDs que cada arquivo candidato define.
                List<clsCandidato> lstCandidatos = Varrer_Pasta();

                // An empty scan skips the database entirely. The grid is then bound to the empty
                // list and the message reports zero for every count.
                if (lstCandidatos.Count > 0)
                {
                    // The connection is opened only once there is at least one candidate to look
                    // up.
                    objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    Atualizar_Progresso("Localizando os produtos...", 0, 0);

                    // 2) Carrega os produtos correspondentes (consulta em lote).
                    Dictionary<string, clsProduto_Localizado> dicProdutos = Carregar_Produtos(objConexao, lstCandidatos);

                    Atualizar_Progresso("Verificando os arquivos já anexados...", 0, 0);

                    // 3) Carrega os anexos que cada produto já possui (consulta em lote).
                    HashSet<string> myAnexos_Existentes = Carregar_Anexos_Existentes(objConexao, dicProdutos);

                    // The connection is closed before the loop, which works only in memory. The
                    // finally block closes it again only if it is still open.
                    objConexao.Fechar();

                    // This flag must match the one Carregar_Anexos_Existentes reads. With Revisão
                    // = Sim that set stays empty, so the check below never skips a file.
                    bool bRevisao_Sim = Convert.ToString(radioGroup_Revisao.EditValue) == cntRevisao_Sim;
                    int iProcessados = 0;

                    foreach (clsCandidato objCandidato in lstCandidatos)
                    {
                        // The screen is updated on every 100th file only. With 250 candidates the
                        // progress shows 100 and then 200.
                        iProcessados++;

                        // Desemperra a tela a cada lote para o usuário acompanhar o andamento.
                        if (iProcessados % 100 == 0)
                            Atualizar_Progresso($"Mapeando arquivo {iProcessados} de {lstCandidatos.Count}...", lstCandidatos.Count, iProcessados);

                        // Produto não localizado: ignora o arquivo e conta para exibir depois.
                        if (!dicProdutos.TryGetValue(objCandidato.ID, out clsProduto_Localizado objProduto))
                        {
                            // This count also takes in IDs that Carregar_Produtos left out of the
                            // query, such as non-numeric IDs when the short code is chosen.
                            qtdSem_Produto++;
                            continue;
                        }

                        // Revisão NÃO: ignora arquivo que já está anexado ao produto.
                        if (!bRevisao_Sim && myAnexos_Existentes.Contains(Pegar_Chave_Anexo(objProduto.Pkey, objCandidato.Arquivo_Completo)))
                        {
                            qtdJa_Anexada++;
                            continue;
                        }

                        // Each new row starts with an empty Resultado and Importado set to false.
                        // The code and description shown come from the product, not from the file
                        // name.
                        myArquivos.Add(new clsArquivo
                        {
                            prod_pkey = objProduto.Pkey,
                            Codigo = objProduto.Codigo,
                            Descricao = objProduto.Descricao,
                            Unidade = objProduto.Unidade,
                            Arquivo = objCandidato.Arquivo_Completo
                        });
                    }

                    // Ordena por código do produto e depois por arquivo.
                    myArquivos = myArquivos.OrderBy(item => Pegar_Chave_Ordenacao(item.Codigo)).ThenBy(item => item.Arquivo).ToList();
                }

                // Binds the new sorted list and selects every row, so by default an import takes
                // all mapped files.
                Atualizar_Grid();
                Exibir_Progresso(false);
                // These two calls are repeated in the finally block. Running them here hides the
                // progress bar before the summary message box opens.
                Util.Trabalho.Descansar();

                Util.Mensagem.Exibir_Informacao($"Análise concluída.{Environment.NewLine}{Environment.NewLine}" + $"Arquivos a importar: {myArquivos.Count}{Environment.NewLine}" + $"Arquivos sem produto correspondente: {qtdSem_Produto}{Environment.NewLine}" + $"Arquivos já anexados ao produto: {qtdJa_Anexada}", this);
            }
            catch (Exception ex)
            {
                // Any failure during the scan or the queries goes to the shared error handler. The
                // finally block below still restores the commands and closes the connection.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                Exibir_Progresso(false);
                Util.Trabalho.Descansar();
                // Runs after an error as well, and switches Importar back on whenever myArquivos
                // holds items at that point.
                Habilitar_Comandos(true);
                if (objConexao is {Estado_Conexao: ConnectionState.Open}) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Imports the selected rows that are not yet imported, one at a time on the UI thread. For
        /// each row it uploads the file, inserts the attachment record, then applies the tags. Each
        /// step can fail on its own, and every outcome is written to the row's Resultado.
        /// </summary>
        private void Importar()
        {
            // The list is empty before any analysis, and also after an analysis that found nothing
            // to import.
            if (myArquivos.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Analise o local dos arquivos antes de importar.", this);
                return;
            }

            // The selected rows are turned into handles before anything is imported. The message
            // below tells the user "nothing selected" apart from "everything selected is already
            // imported".
            List<int> myHandles = Pegar_Linhas_Para_Importar();

            if (myHandles.Count == 0)
            {
                if (gridView_Arquivos.SelectedRowsCount == 0) Util.Mensagem.Exibir_Aviso("Marque no grid os arquivos que devem ser importados.", this);
                else Util.Mensagem.Exibir_Aviso("Os arquivos marcados já foram importados. Marque outros arquivos ou analise o local novamente.", this);

                return;
            }

            int qtdOk = 0;
            int qtdErro = 0;
            // A file that fails only on tagging is also counted in qtdOk, because qtdOk is
            // incremented before the tags are applied.
            int qtdErro_Etiqueta = 0;
            ConexaoSqlClient objConexao = null;
            ConexaoSqlClient objConexao_Repositorio = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // The repository is looked up again here rather than reused from
                // Carregar_Repositorio, so the import follows the parameter as it is now.
                clsRepositorio_Local objRepositorio = Pegar_Repositorio_Anexos(objConexao);

                if (objRepositorio == null)
                {
                    Util.Mensagem.Exibir_Aviso("O repositório de anexos de produtos não está configurado no ERP. Sem ele os arquivos não podem ser importados.", this);
                    return;
                }

                // The repository connection is used both for the upload and for the tags.
                objConexao_Repositorio = Repositorio.Pegar_Conexao_Por_ID(objConexao, objRepositorio.ID);

                if (objConexao_Repositorio == null)
                {
                    Util.Mensagem.Exibir_Aviso("Não foi possível abrir a conexão com o repositório de anexos de produtos.", this);
                    return;
                }

                // The question is asked only after the repository has been found and opened, so
                // the user is never asked to confirm an import that could not run.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao($"Confirma a importação dos {myHandles.Count} arquivo(s) marcados?", this) == DialogResult.No) return;

                // Caminho do anexo dentro do repositório: <unidade>ANEXOS\PRODUTO\<pkey_do_produto>\
                string sCaminho = objRepositorio.Unidade_Completa + "ANEXOS\\PRODUTO\\";

                Util.Trabalho.Iniciar("Importando os arquivos, aguarde.", false);
                Exibir_Progresso(true);
                // Commands are switched off before the loop. Atualizar_Linha_Grid and
                // Atualizar_Progresso call DoEvents, which would otherwise accept clicks while the
                // import runs.
                Habilitar_Comandos(false);

                // Only rows that resolve to a clsArquivo are counted. When a row is skipped the
                // bar stops short of myHandles.Count.
                int iProcessados = 0;

                foreach (int iHandle in myHandles)
                {
                    // Rows are read by handle while the import runs. A row that is no longer a
                    // clsArquivo is skipped and is not counted in the progress.
                    if (!(gridView_Arquivos.GetRow(iHandle) is clsArquivo objArquivo)) continue;

                    iProcessados++;
                    Atualizar_Progresso($"Importando arquivo {iProcessados} de {myHandles.Count}...", myHandles.Count, iProcessados);

                    objArquivo.Resultado = "Efetuando upload...";
                    // The row shows its status before the upload starts. Atualizar_Linha_Grid
                    // repaints it and moves focus to it.
                    Atualizar_Linha_Grid(iHandle);

                    // Each product gets its own folder, named after its pkey, under
                    // <unit>ANEXOS\PRODUTO\.
                    string sCaminho_Destino = sCaminho + objArquivo.prod_pkey + "\\";

                    // 1) Envia o arquivo para o repositório.
                    Exception objErroLocal = Repositorio.Upload_Arquivo(objConexao_Repositorio, objArquivo.Arquivo, sCaminho_Destino);

                    // After an upload error no record is written, Importado stays false and the
                    // row stays selected. A second Importar therefore tries the file again.
                    if (objErroLocal != null)
                    {
                        objArquivo.Resultado = "ERRO: " + objErroLocal.Message;
                        qtdErro++;

                        Atualizar_Linha_Grid(iHandle);

                        continue;
                    }

                    // 2) Registra o anexo no produto (com a extensão separada do nome).
                    Diretorio.Pegar_Arquivo_e_Extensao(System.IO.Path.GetFileName(objArquivo.Arquivo), out string sArquivo, out string sExtensao);

                    // The record points at the product only by its pkey. Its name and extension
                    // come from the file name alone, and its Caminho is the product's own folder
                    // in the repository.
                    clsProduto_Anexo objAnexo = new clsProduto_Anexo(Util.Sessao.Sessao_Atual, objConexao)
                    {
                        Produto = new clsProduto(null) {Pkey = objArquivo.prod_pkey},
                        Arquivo = sArquivo,
                        Extensao = sExtensao,
                        Caminho = sCaminho_Destino
                    };

                    // A duplicate-key error from Inserir is caught and ignored. The row then goes
                    // on to the success path below and is counted as imported and tagged like any
                    // other.
                    try
                    {
                        objAnexo.Inserir();
                    }
                    catch (CALTARIX.Exceptions.SQL_Server.ChaveDuplicada_Exception)
                    {
                        // Já existia na lista, não é erro.
                    }
                    catch (Exception ex)
                    {
                        // At this point the upload has already succeeded. The row is counted as an
                        // error, Importado stays false, and the row stays selected.
                        objArquivo.Resultado = "ERRO ao anexar ao produto: " + ex.Message;
                        qtdErro++;

                        Atualizar_Linha_Grid(iHandle);

                        continue;
                    }

                    // Importado is set before the tags are applied. A tag failure therefore still
                    // keeps the row out of any later import.
                    objArquivo.Resultado = "Importado com sucesso!";
                    objArquivo.Importado = true;
                    qtdOk++;

                    // 3) Aplica as etiquetas escolhidas ao arquivo no repositório.
                    Exception objErroEtiqueta = Aplicar_Etiquetas(objConexao_Repositorio, sCaminho_Destino, System.IO.Path.GetFileName(objArquivo.Arquivo));

                    if (objErroEtiqueta != null)
                    {
                        // The success text is replaced. Importado stays true, so the row is still
                        // left out of later imports.
                        objArquivo.Resultado = "Importado, mas falhou ao etiquetar: " + objErroEtiqueta.Message;
                        qtdErro_Etiqueta++;
                    }

                    // Importado: desmarca e atualiza a linha. Não é removida do grid para o usuário poder conferir o "Resultado".
                    gridView_Arquivos.UnselectRow(iHandle);
                    // The row is refreshed after UnselectRow, so the grid shows both the new
                    // Resultado and the cleared mark.
                    Atualizar_Linha_Grid(iHandle);
                }

                // The connections are closed here on success. The finally block repeats this only
                // when a return or an exception skipped this line.
                objConexao_Repositorio.Fechar();
                // Reached only when the loop finishes. A return or an exception before this point
                // leaves the closing to the finally block.
                objConexao.Fechar();

                Exibir_Progresso(false);
                Util.Trabalho.Descansar();
                // These steps are repeated in the finally block. Running them here restores the
                // screen before the summary message box opens.
                Habilitar_Comandos(true);

                Util.Mensagem.Exibir_Informacao($"Importação concluída.{Environment.NewLine}{Environment.NewLine}" + $"Arquivos importados: {qtdOk}{Environment.NewLine}" + $"Arquivos com erro: {qtdErro}{Environment.NewLine}" + $"Arquivos importados sem receber as etiquetas: {qtdErro_Etiqueta}{Environment.NewLine}{Environment.NewLine}" + "O que aconteceu com cada arquivo está na coluna Resultado.", this);
            }
            catch (Exception ex)
            {
                // An exception stops the loop. Rows already processed keep their Resultado and
                // Importado values, and the remaining rows are left untouched.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                Exibir_Progresso(false);
                Util.Trabalho.Descansar();
                Habilitar_Comandos(true);
                if (objConexao_Repositorio is {Estado_Conexao: ConnectionState.Open}) objConexao_Repositorio.Fechar();
                if (objConexao is {Estado_Conexao: ConnectionState.Open}) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Returns the handles of the selected rows, in the order the grid gives them, leaving out
        /// rows that do not hold a clsArquivo and rows already imported.
        /// </summary>
        private List<int> Pegar_Linhas_Para_Importar()
        {
            List<int> myHandles = new List<int>();

            foreach (int iHandle in gridView_Arquivos.GetSelectedRows())
            {
                // Rows that already have Importado set are left out. That is why a selection can
                // be non-empty while the resulting list is empty.
                if (!(gridView_Arquivos.GetRow(iHandle) is clsArquivo objArquivo) || objArquivo.Importado) continue;

                myHandles.Add(iHandle);
            }

            return myHandles;
        }

        /// <summary>
        /// Returns null when every tag succeeds, and also when no tag is selected, since the loop
        /// then never runs.
        /// </summary>
        private Exception Aplicar_Etiquetas(ConexaoSqlClient objConexao_Repositorio, string sCaminho_Destino, string sArquivo_Completo)
        {
            // The tags are applied one at a time, and the first error stops the rest. Tags earlier
            // in the list may already be applied when that happens.
            foreach (TokenEditToken objToken in tokenEdit_Etiquetas.SelectedItems)
            {
                // Each token's Value is passed as text. The tag is applied to the file as it sits
                // in the product's repository folder.
                Exception objErro = Repositorio.Marcar_Arquivo(objConexao_Repositorio, sCaminho_Destino, sArquivo_Completo, objToken.Value.ToString(), 0, false);
                if (objErro != null) return objErro;
            }

            return null;
        }

        /// <summary>
        /// Lê o repositório dos anexos de produtos a partir do parâmetro do ERP. Sem parâmetro ou repositório, devolve nulo.
        /// </summary>
        private clsRepositorio_Local Pegar_Repositorio_Anexos(ConexaoSqlClient objConexao)
        {
            // The parameter value is taken as the repository ID.
            clsParametro objPrametro_Repositorio = clsParametro.Pegar(objConexao, "ERP_REPOS_ANEXO_PRODUTO", "");

            // An empty parameter value means no repository is configured, so this method returns
            // null. Callers then switch off the import.
            if (string.IsNullOrWhiteSpace(objPrametro_Repositorio.Valor)) return null;

            clsRepositorio_Local objRepositorio = new clsRepositorio_Local(Util.Sessao.Sessao_Atual, objConexao)
            {
                ID = objPrametro_Repositorio.Valor
            };

            // When Carregar returns false the ID is still treated as not configured, which gives
            // the same null result.
            if (!objRepositorio.Carregar()) return null;

            // Returned only after Carregar succeeds, so callers get either a loaded repository or
            // null.
            return objRepositorio;
        }

        /// <summary>
        /// Refreshes one row during a long loop, so the user can follow the import row by row.
        /// </summary>
        private void Atualizar_Linha_Grid(int iLinha)
        {
            // A negative handle does not point at a data row, so nothing is refreshed.
            if (iLinha < 0) return;

            gridView_Arquivos.RefreshRow(iLinha);
            // Focus moves to the row being processed, so the user can see which file is in
            // progress.
            gridView_Arquivos.FocusedRowHandle = iLinha;
            // DoEvents lets the grid repaint during long loops on the UI thread. It also handles
            // user input, which is why Habilitar_Comandos(false) is called before the import
            // starts.
            Application.DoEvents();
        }

        /// <summary>
        /// Passing false switches off every input. Passing true switches on each control only when
        /// its precondition holds: a path for Processar, and at least one mapped file for the file
        /// tab and Importar.
        /// </summary>
        private void Habilitar_Comandos(bool bHabilitar)
        {
            simpleButton_Browse.Enabled = bHabilitar;
            layoutControlGroup_Parametros.Enabled = bHabilitar;
            // The file tab stays off after an analysis that found nothing, even when true is
            // passed.
            layoutControlGroup_Arquivos.Enabled = bHabilitar && myArquivos.Count > 0;

            barButtonItem_Processar.Enabled = bHabilitar && !string.IsNullOrWhiteSpace(textEdit_Caminho.Text);
            // Importar stays off until an analysis has produced at least one file.
            barButtonItem_Importar.Enabled = bHabilitar && myArquivos.Count > 0;
        }
        #endregion

        #region Métodos Privados - Importação

        /// <summary>
        /// Checks the settings in a fixed order and warns about the first one that fails, so the
        /// user sees one message at a time.
        /// </summary>
        private bool Validar_Parametros()
        {
            string sCaminho = textEdit_Caminho.Text.Trim();

            if (string.IsNullOrWhiteSpace(sCaminho))
            {
                Util.Mensagem.Exibir_Aviso("Selecione o local dos arquivos a serem importados.", this);
                return false;
            }

            // The folder is checked again at analysis time, because it may have been moved or
            // deleted since it was picked.
            if (!System.IO.Directory.Exists(sCaminho))
            {
                Util.Mensagem.Exibir_Aviso("O local dos arquivos não foi localizado. Selecione a pasta novamente.", this);
                return false;
            }

            // At least one box must be checked. Pegar_Extensoes_Filtro can then never return an
            // empty list, which would match no file at all.
            if (!checkEdit_Filtro_Todos.Checked && !checkEdit_Filtro_PDF.Checked && !checkEdit_Filtro_Word.Checked && !checkEdit_Filtro_Autocad.Checked && !checkEdit_Filtro_Imagem.Checked)
            {
                Util.Mensagem.Exibir_Aviso("Marque ao menos um filtro de extensão, indicando quais arquivos devem ser importados.", this);
                return false;
            }

            // A null item would make Pegar_Campo_ID fail when it reads .Chave, so the check runs
            // here first.
            if (comboBoxEdit_ID_Produto.CALTARIX_Pegar_Item() == null)
            {
                Util.Mensagem.Exibir_Aviso("Informe o que define o ID do produto.", this);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Varre a pasta e devolve os candidatos a anexo. Arquivos de outras extensões já são descartados aqui.
        /// </summary>
        private List<clsCandidato> Varrer_Pasta()
        {
            // Each candidate pairs a normalised ID with a full file path. A file can appear only
            // once, because each file is enumerated from one folder only.
            List<clsCandidato> myCandidatos = new List<clsCandidato>();

            string sCaminho = textEdit_Caminho.Text.Trim();
            List<string> myExtensoes = Pegar_Extensoes_Filtro();
            bool bCampo_Numerico = Campo_ID_Numerico();
            // Recursion affects the outer enumeration only: the folders in folder mode, or the
            // files in file mode.
            System.IO.SearchOption objOpcao = checkEdit_Recursividade.Checked ? System.IO.SearchOption.AllDirectories : System.IO.SearchOption.TopDirectoryOnly;

            // In folder mode, the ID comes from each folder's name. Only files sitting directly in
            // that folder are taken. With recursion on, subfolders are searched as well, and each
            // one is matched by its own name.
            if (Convert.ToString(radioGroup1.EditValue) == cntMapeamento_Pasta)
            {
                // Mapeamento por pasta: a pasta cujo nome começa com o ID contém vários arquivos de um produto.
                foreach (string sPasta in System.IO.Directory.EnumerateDirectories(sCaminho, "*", objOpcao))
                {
                    // In folder mode the chosen root itself is never mapped, because
                    // EnumerateDirectories returns only the folders below it. A folder "0004
                    // Bomba" gives "4" when the short code is chosen, and "0004" otherwise.
                    string sID = Pegar_ID(System.IO.Path.GetFileName(sPasta), bCampo_Numerico);
                    if (string.IsNullOrWhiteSpace(sID)) continue;

                    // A folder name that yields no ID is skipped, together with all of its files.
                    foreach (string sArquivo in System.IO.Directory.EnumerateFiles(sPasta, "*", System.IO.SearchOption.TopDirectoryOnly))
                    {
                        // The extension filter applies to each file inside the matched folder, not
                        // to the folder itself.
                        if (!Extensao_Permitida(sArquivo, myExtensoes)) continue;

                        myCandidatos.Add(new clsCandidato {ID = sID, Arquivo_Completo = sArquivo});
                    }
                }
            }
            else
            {
                // Mapeamento por arquivo: o nome do arquivo começa com o ID.
                foreach (string sArquivo in System.IO.Directory.EnumerateFiles(sCaminho, "*", objOpcao))
                {
                    // The extension is checked before the ID is taken, so files of other types
                    // never become candidates.
                    if (!Extensao_Permitida(sArquivo, myExtensoes)) continue;

                    // For "C:\docs\123 manual.pdf" the name without extension is "123 manual",
                    // which gives the ID "123".
                    string sID = Pegar_ID(System.IO.Path.GetFileNameWithoutExtension(sArquivo), bCampo_Numerico);
                    if (string.IsNullOrWhiteSpace(sID)) continue;

                    myCandidatos.Add(new clsCandidato {ID = sID, Arquivo_Completo = sArquivo});
                }
            }

            return myCandidatos;
        }

        /// <summary>
        /// Consulta em lote os produtos casados com os IDs dos candidatos. Chave do dicionário = ID como texto sem espaços.
        /// </summary>
        private Dictionary<string, clsProduto_Localizado> Carregar_Produtos(ConexaoSqlClient objConexao, List<clsCandidato> lstCandidatos)
        {
            // The comparer ignores case, so a file named "abc123" still finds the product
            // "ABC123".
            var myProdutos = new Dictionary<string, clsProduto_Localizado>(StringComparer.OrdinalIgnoreCase);

            // The chosen combo key is used as the column name in the query below.
            string sCampo = Pegar_Campo_ID();
            bool bCampo_Numerico = Campo_ID_Numerico();

            // Com código resumido, ID não numérico (ex.: "abc") não deve bater nesse cadastro — descarta antes de consultar.
            var mySet_IDs = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            // Duplicate IDs, including those that differ only in case, are sent to the query once.
            foreach (clsCandidato objCandidato in lstCandidatos)
            {
                // With the short code, only IDs that int.TryParse accepts reach the query. Those
                // IDs are joined into the IN list without quotes. Letting a non-numeric ID through
                // would put raw text into the SQL.
                if (!bCampo_Numerico || ID_Numerico(objCandidato.ID)) mySet_IDs.Add(objCandidato.ID);
            }

            List<string> myIDs = mySet_IDs.ToList();

            // The IDs are split into batches of 500 so that no single IN list gets too long. For
            // example, 1,234 IDs give three queries of 500, 500 and 234. GetRange takes the
            // smaller of the batch size and the remaining count, so the last batch is never out of
            // range.
            for (int i = 0; i < myIDs.Count; i += cntTamanho_Lote_Consulta)
            {
                // GetRange returns a new list, so each batch can be joined on its own without
                // touching myIDs.
                List<string> myLote = myIDs.GetRange(i, Math.Min(cntTamanho_Lote_Consulta, myIDs.Count - i));

                string sIDs;

                // With the short code, every ID in the batch passed int.TryParse, so the IN list
                // holds only numbers.
                if (bCampo_Numerico)
                    sIDs = string.Join(",", myLote); // Lista de números puros.
                else
                    sIDs = string.Join(",", myLote.Select(item => "'" + Texto.Duplicar_Aspa(item) + "'")); // Lista de textos.

                // The column is cast to text and trimmed, so rows can be matched against the IDs
                // taken from file names. prod_bar__code is always selected as well, because it is
                // the code the grid shows whatever field was chosen.
                string sSql = $@"SELECT prod_pkey, prod_bar__code, LTRIM(RTRIM(CAST({sCampo} AS VARCHAR(50)))) AS ID_Mapeamento, prod_desc, prod_unit
                                 FROM Product
                                 WHERE {sCampo} IN ({sIDs})";

                DataSet objDados = objConexao.Carregar_DataSet(sSql);

                // The lookup key is the column cast to VARCHAR(50) with its spaces trimmed. For
                // the short code, Pegar_ID turns "0004" into "4", so the column text must also be
                // "4". A value longer than 50 characters would be cut off and would never match
                // its candidate.
                foreach (DataRow objRow in objDados.Tables[0].Rows)
                {
                    // This text must match the candidate's ID under the dictionary's
                    // case-insensitive comparer, or the candidate is counted as having no product.
                    string sIDProduto = objRow["ID_Mapeamento"].ToString();

                    // Mais de um produto com o mesmo ID: fica com o primeiro encontrado.
                    if (myProdutos.ContainsKey(sIDProduto)) continue;

                    // The pkey is kept as text. It becomes the folder name in the repository and
                    // the value quoted in Carregar_Anexos_Existentes.
                    myProdutos.Add(sIDProduto, new clsProduto_Localizado
                    {
                        Pkey = objRow["prod_pkey"].ToString(),
                        Codigo = objRow["prod_bar__code"].ToString().Trim(),
                        Descricao = objRow["prod_desc"].ToString().Trim(),
                        Unidade = objRow["prod_unit"].ToString().Trim()
                    });
                }
            }

            return myProdutos;
        }

        /// <summary>
        /// Consulta em lote os anexos de cada produto referenciado pelos candidatos (usado só com Revisão = Não).
        /// </summary>
        private HashSet<string> Carregar_Anexos_Existentes(ConexaoSqlClient objConexao, Dictionary<string, clsProduto_Localizado> dicProdutos)
        {
            // The comparer ignores case, so "Manual|PDF" in the table matches "manual|pdf" on
            // disk.
            HashSet<string> myAnexos = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            // Com Revisão = Sim todo anexo será regravado; não vale a pena consultar.
            if (Convert.ToString(radioGroup_Revisao.EditValue) == cntRevisao_Sim) return myAnexos;

            // Distinct removes any repeated pkey before the batches are built.
            var lstProdutos = dicProdutos.Values.Select(item => item.Pkey).Distinct().ToList();

            // The batches here use the same size as the product query. Pkeys are quoted as text,
            // whatever their column type.
            for (int i = 0; i < lstProdutos.Count; i += cntTamanho_Lote_Consulta)
            {
                List<string> myLote = lstProdutos.GetRange(i, Math.Min(cntTamanho_Lote_Consulta, lstProdutos.Count - i));
                string sIDs = string.Join(",", myLote.Select(item => "'" + Texto.Duplicar_Aspa(item) + "'"));

                // Only the product key, file name and extension are read, which is all
                // Pegar_Chave_Anexo needs.
                string sSql = $@"SELECT proan_prod_fkey, proan_arquivo, proan_extensao
                                 FROM Produto_Anexos
                                 WHERE proan_prod_fkey IN ({sIDs})";

                DataSet objDados = objConexao.Carregar_DataSet(sSql);

                // The key is built in the same "pkey|name|extension" form that Pegar_Chave_Anexo
                // uses for files on disk. If the two forms drift apart, no file is ever seen as
                // already attached.
                foreach (DataRow objRow in objDados.Tables[0].Rows) myAnexos.Add(Pegar_Chave_Anexo(objRow["proan_prod_fkey"].ToString(), objRow["proan_arquivo"].ToString(), objRow["proan_extensao"].ToString()));
            }

            // Empty when Revisão = Sim or when no product matched. In both cases no file is
            // skipped as already attached.
            return myAnexos;
        }

        private void Atualizar_Grid()
        {
            // The grid is bound straight to the list object, so changes to a clsArquivo appear
            // after RefreshRow without rebinding.
            gridControl_Arquivos.DataSource = myArquivos;
            gridControl_Arquivos.RefreshDataSource();

            // Todos os arquivos mapeados nascem marcados para importar.
            gridView_Arquivos.SelectAll();

            // After an empty analysis both stay off, matching what Habilitar_Comandos(true) sets
            // later.
            layoutControlGroup_Arquivos.Enabled = myArquivos.Count > 0;
            barButtonItem_Importar.Enabled = myArquivos.Count > 0;

            // With no files found, the view stays on the parameters tab.
            if (myArquivos.Count > 0) tabbedControlGroup1.SelectedTabPage = layoutControlGroup_Arquivos;
        }

        private void Exibir_Progresso(bool bExibir)
        {
            // The bar and its label always share the same visibility. The red repository label is
            // not touched here.
            DevExpress.XtraLayout.Utils.LayoutVisibility objVisivel = bExibir ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            layoutControlItem_Progresso.Visibility = objVisivel;
            simpleLabelItem_Progresso.Visibility = objVisivel;

            // Showing the bar resets it to 0 of 0 with an empty label, so values from the last run
            // are not shown.
            if (bExibir) Atualizar_Progresso(string.Empty, 0, 0);
        }

        /// <summary>
        /// Sets the label and the bar range, then lets the window repaint.
        /// </summary>
        private void Atualizar_Progresso(string sAviso, int iTotal, int iPosicao)
        {
            simpleLabelItem_Progresso.Text = sAviso;
            progressBarControl_Progresso.Properties.Minimum = 0;
            // A total of 0, as used for the stage messages in Processar, leaves the bar empty.
            progressBarControl_Progresso.Properties.Maximum = iTotal;
            progressBarControl_Progresso.EditValue = iPosicao;

            Application.DoEvents();
        }

        /// <summary>
        /// Returns the chosen extensions in upper case without the dot, the same form
        /// Pegar_Extensao produces.
        /// </summary>
        private List<string> Pegar_Extensoes_Filtro()
        {
            // A null list means "any extension". Extensao_Permitida treats null as allowing
            // everything, while an empty list would allow nothing.
            if (checkEdit_Filtro_Todos.Checked) return null;

            List<string> myExtensoes = new List<string>();

            if (checkEdit_Filtro_PDF.Checked) myExtensoes.Add("PDF");

            if (checkEdit_Filtro_Word.Checked)
            {
                // Checking the Word box adds both extensions, so .doc and .docx files both pass.
                myExtensoes.Add("DOC");
                myExtensoes.Add("DOCX");
            }

            if (checkEdit_Filtro_Autocad.Checked) myExtensoes.Add("DWG");

            if (checkEdit_Filtro_Imagem.Checked)
            {
                myExtensoes.Add("JPG");
                myExtensoes.Add("JPEG");
                myExtensoes.Add("PNG");
                myExtensoes.Add("SVG");
                myExtensoes.Add("WEBP");
            }

            return myExtensoes;
        }

        /// <summary>
        /// Reads the key of the selected combo item. It is called only after Validar_Parametros has
        /// made sure an item is selected.
        /// </summary>
        private string Pegar_Campo_ID()
        {
            return (comboBoxEdit_ID_Produto.CALTARIX_Pegar_Item()).Chave;
        }

        /// <summary>
        /// True only when the short code is chosen. This switches on integer normalisation and the
        /// unquoted IN list.
        /// </summary>
        private bool Campo_ID_Numerico()
        {
            return Pegar_Campo_ID() == cntCampo_ID_Numerico;
        }

        /// <summary>
        /// Accepts signed whole numbers that fit in an int. A longer number such as "99999999999"
        /// fails here, so it is never queried and is counted as having no product.
        /// </summary>
        private static bool ID_Numerico(string sID)
        {
            return int.TryParse(sID, out _);
        }

        /// <summary>
        /// Extrai o ID do início do nome do arquivo ou da pasta (até o primeiro espaço).
        /// Com código resumido ("000004" = 4 = 0004) também normaliza o zero à esquerda.
        /// </summary>
        private static string Pegar_ID(string sNome, bool bCampo_Numerico)
        {
            // A null or blank name gives "", which both scan loops treat as "no ID" and skip.
            if (string.IsNullOrWhiteSpace(sNome)) return string.Empty;

            // Only the text before the first space or tab counts as the ID. "123 manual.pdf" gives
            // "123". A name made only of spaces is stopped by the IsNullOrWhiteSpace check above,
            // so index 0 always exists.
            string sID = sNome.Trim().Split([' ', '\t'], StringSplitOptions.RemoveEmptyEntries)[0];

            // The short code is compared as a number. "000004", "0004" and "4" all become "4", so
            // files with different zero padding reach the same product. A value too big for int is
            // left unchanged.
            if (bCampo_Numerico && int.TryParse(sID, out int iNumero)) sID = iNumero.ToString();

            // With the short code, "-0" becomes "0" and "+12" becomes "12", because int.TryParse
            // accepts a sign.
            return sID;
        }

        /// <summary>
        /// ".Pdf" and "pdf" both give "PDF".
        /// </summary>
        private static string Pegar_Extensao(string sArquivo)
        {
            // The extension is upper-cased without its dot, in the same form as the entries in the
            // filter list. A file with no extension gives "" and never matches a filter.
            return System.IO.Path.GetExtension(sArquivo).TrimStart('.').Trim().ToUpper();
        }

        /// <summary>
        /// List.Contains compares strings exactly, which is why both sides are upper-cased before
        /// the compare.
        /// </summary>
        private static bool Extensao_Permitida(string sArquivo, List<string> myExtensoes)
        {
            if (myExtensoes == null) return true;

            return myExtensoes.Contains(Pegar_Extensao(sArquivo));
        }

        /// <summary>
        /// Builds the key that matches a file on disk against a stored attachment. Trim removes
        /// spaces around each part, so the name " A " in the table still matches "A" on disk.
        /// </summary>
        private static string Pegar_Chave_Anexo(string sProduto, string sArquivo, string sExtensao)
        {
            // The leading dot is removed from the extension, so ".pdf" from the disk and "pdf"
            // from the table give the same key. Case is ignored only by the HashSet comparer, not
            // by this method.
            return sProduto.Trim() + "|" + sArquivo.Trim() + "|" + sExtensao.Trim().TrimStart('.');
        }

        private static string Pegar_Chave_Anexo(string sProduto, string sArquivo_Completo)
        {
            // For "C:\x\123 Manual.PDF" and pkey "77" the key is "77|123 Manual|PDF".
            return Pegar_Chave_Anexo(sProduto, System.IO.Path.GetFileNameWithoutExtension(sArquivo_Completo), System.IO.Path.GetExtension(sArquivo_Completo));
        }

        /// <summary>
        /// Returns a sort key for a product code, so that numeric codes sort by value and not as
        /// text.
        /// </summary>
        private static string Pegar_Chave_Ordenacao(string sCodigo)
        {
            // Ordena numérico quando o código for número, string completa com 0 a esquerda.
            if (int.TryParse(sCodigo, out int iNumero)) return iNumero.ToString().PadLeft(20, '0');

            return sCodigo;
        }

        #endregion

        #region Componentes

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, which holds the SVG image collection
            // and the folder dialog.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <remarks>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </remarks>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProduto_Importador_Anexos));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit_Recursividade = new DevExpress.XtraEditors.CheckEdit();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Processar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Importar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.radioGroup_Revisao = new DevExpress.XtraEditors.RadioGroup();
            this.progressBarControl_Progresso = new DevExpress.XtraEditors.ProgressBarControl();
            this.gridControl_Arquivos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Arquivos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.comboBoxEdit_ID_Produto = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_Filtro_Imagem = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Filtro_Todos = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Filtro_Autocad = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Filtro_Word = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Filtro_PDF = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton_Browse = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Caminho = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup_Parametros = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Arquivos = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Progresso = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem_Progresso = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem_Mensagem = new DevExpress.XtraLayout.SimpleLabelItem();
            this.tokenEdit_Etiquetas = new DevExpress.XtraEditors.TokenEdit();
            this.layoutControlItem_Etiquetas = new DevExpress.XtraLayout.LayoutControlItem();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.xtraFolderBrowserDialog = new DevExpress.XtraEditors.XtraFolderBrowserDialog(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Recursividade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Revisao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl_Progresso.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Arquivos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Arquivos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ID_Produto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Filtro_Imagem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Filtro_Todos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Filtro_Autocad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Filtro_Word.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Filtro_PDF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Caminho.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Parametros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Arquivos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Progresso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Progresso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Mensagem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tokenEdit_Etiquetas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Etiquetas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.tokenEdit_Etiquetas);
            this.layoutControl1.Controls.Add(this.checkEdit_Recursividade);
            this.layoutControl1.Controls.Add(this.radioGroup1);
            this.layoutControl1.Controls.Add(this.radioGroup_Revisao);
            this.layoutControl1.Controls.Add(this.progressBarControl_Progresso);
            this.layoutControl1.Controls.Add(this.gridControl_Arquivos);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_ID_Produto);
            this.layoutControl1.Controls.Add(this.checkEdit_Filtro_Imagem);
            this.layoutControl1.Controls.Add(this.checkEdit_Filtro_Todos);
            this.layoutControl1.Controls.Add(this.checkEdit_Filtro_Autocad);
            this.layoutControl1.Controls.Add(this.checkEdit_Filtro_Word);
            this.layoutControl1.Controls.Add(this.checkEdit_Filtro_PDF);
            this.layoutControl1.Controls.Add(this.simpleButton_Browse);
            this.layoutControl1.Controls.Add(this.textEdit_Caminho);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 57);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(39, 245, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(775, 505);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkEdit_Recursividade
            // 
            this.checkEdit_Recursividade.Location = new System.Drawing.Point(13, 365);
            this.checkEdit_Recursividade.MenuManager = this.ribbonControl1;
            this.checkEdit_Recursividade.Name = "checkEdit_Recursividade";
            this.checkEdit_Recursividade.Properties.Caption = "Utilizar Recursividade - Pastas dentro de pastas serão varridas";
            this.checkEdit_Recursividade.Size = new System.Drawing.Size(749, 20);
            this.checkEdit_Recursividade.StyleController = this.layoutControl1;
            this.checkEdit_Recursividade.TabIndex = 19;
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonItem_Processar,
            this.barButtonItem_Importar});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 20;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(775, 57);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Processar
            // 
            this.barButtonItem_Processar.Caption = "Analisar Local";
            this.barButtonItem_Processar.Id = 18;
            this.barButtonItem_Processar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Processar.ImageOptions.SvgImage")));
            this.barButtonItem_Processar.Name = "barButtonItem_Processar";
            // 
            // barButtonItem_Importar
            // 
            this.barButtonItem_Importar.Caption = "Importar Arquivos";
            this.barButtonItem_Importar.Id = 19;
            this.barButtonItem_Importar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Importar.ImageOptions.SvgImage")));
            this.barButtonItem_Importar.Name = "barButtonItem_Importar";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Processar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Importar);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // radioGroup1
            // 
            this.radioGroup1.EditValue = "ARQUIVO";
            this.radioGroup1.Location = new System.Drawing.Point(13, 115);
            this.radioGroup1.MenuManager = this.ribbonControl1;
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Properties.Columns = 1;
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("ARQUIVO", "O nome do arquivo começa com o ID do produto (não aceita ID com espaços)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("PASTA", "O nome da pasta começa com o ID do produto (não aceita ID com espaços). Importar arquivos de dentro da pasta.", true, null, "")});
            this.radioGroup1.Size = new System.Drawing.Size(749, 58);
            this.radioGroup1.StyleController = this.layoutControl1;
            this.radioGroup1.TabIndex = 18;
            // 
            // radioGroup_Revisao
            // 
            this.radioGroup_Revisao.EditValue = "REVISAO_NAO";
            this.radioGroup_Revisao.Location = new System.Drawing.Point(13, 327);
            this.radioGroup_Revisao.MenuManager = this.ribbonControl1;
            this.radioGroup_Revisao.Name = "radioGroup_Revisao";
            this.radioGroup_Revisao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("REVISAO_NAO", "Ignorar produtos que já possuam anexado arquivo com mesmo nome"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("REVISAO_SIM", "Importar arquivos que já estão anexados (Gera Revisão +1)")});
            this.radioGroup_Revisao.Size = new System.Drawing.Size(749, 34);
            this.radioGroup_Revisao.StyleController = this.layoutControl1;
            this.radioGroup_Revisao.TabIndex = 17;
            // 
            // progressBarControl_Progresso
            // 
            this.progressBarControl_Progresso.Location = new System.Drawing.Point(7, 463);
            this.progressBarControl_Progresso.MenuManager = this.ribbonControl1;
            this.progressBarControl_Progresso.Name = "progressBarControl_Progresso";
            this.progressBarControl_Progresso.Size = new System.Drawing.Size(761, 18);
            this.progressBarControl_Progresso.StyleController = this.layoutControl1;
            this.progressBarControl_Progresso.TabIndex = 16;
            // 
            // gridControl_Arquivos
            // 
            this.gridControl_Arquivos.Location = new System.Drawing.Point(10, 40);
            this.gridControl_Arquivos.MainView = this.gridView_Arquivos;
            this.gridControl_Arquivos.MenuManager = this.ribbonControl1;
            this.gridControl_Arquivos.Name = "gridControl_Arquivos";
            this.gridControl_Arquivos.Size = new System.Drawing.Size(755, 416);
            this.gridControl_Arquivos.TabIndex = 15;
            this.gridControl_Arquivos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Arquivos});
            // 
            // gridView_Arquivos
            // 
            this.gridView_Arquivos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn6,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5});
            this.gridView_Arquivos.GridControl = this.gridControl_Arquivos;
            this.gridView_Arquivos.Name = "gridView_Arquivos";
            this.gridView_Arquivos.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "Codigo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 90;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Descrição";
            this.gridColumn2.FieldName = "Descricao";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 250;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "UN";
            this.gridColumn3.FieldName = "Unidade";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn3.Width = 50;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Arquivo";
            this.gridColumn4.FieldName = "Arquivo";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 4;
            this.gridColumn4.Width = 800;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "prod_pkey";
            this.gridColumn5.FieldName = "prod_pkey";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Resultado da Importação";
            this.gridColumn6.FieldName = "Resultado";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.AllowEdit = false;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 0;
            this.gridColumn6.Width = 220;
            // 
            // comboBoxEdit_ID_Produto
            // 
            this.comboBoxEdit_ID_Produto.Location = new System.Drawing.Point(163, 303);
            this.comboBoxEdit_ID_Produto.MenuManager = this.ribbonControl1;
            this.comboBoxEdit_ID_Produto.Name = "comboBoxEdit_ID_Produto";
            this.comboBoxEdit_ID_Produto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_ID_Produto.Size = new System.Drawing.Size(599, 20);
            this.comboBoxEdit_ID_Produto.StyleController = this.layoutControl1;
            this.comboBoxEdit_ID_Produto.TabIndex = 13;
            // 
            // checkEdit_Filtro_Imagem
            // 
            this.checkEdit_Filtro_Imagem.Location = new System.Drawing.Point(389, 252);
            this.checkEdit_Filtro_Imagem.Name = "checkEdit_Filtro_Imagem";
            this.checkEdit_Filtro_Imagem.Properties.Caption = "Importar Imagens (*.jpg; *.jpeg; *.png; *.svg; *.webp)";
            this.checkEdit_Filtro_Imagem.Size = new System.Drawing.Size(373, 20);
            this.checkEdit_Filtro_Imagem.StyleController = this.layoutControl1;
            this.checkEdit_Filtro_Imagem.TabIndex = 12;
            // 
            // checkEdit_Filtro_Todos
            // 
            this.checkEdit_Filtro_Todos.Location = new System.Drawing.Point(13, 204);
            this.checkEdit_Filtro_Todos.Name = "checkEdit_Filtro_Todos";
            this.checkEdit_Filtro_Todos.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.checkEdit_Filtro_Todos.Properties.Appearance.Options.UseForeColor = true;
            this.checkEdit_Filtro_Todos.Properties.Caption = "Importar arquivo de qualquer extensão";
            this.checkEdit_Filtro_Todos.Size = new System.Drawing.Size(749, 20);
            this.checkEdit_Filtro_Todos.StyleController = this.layoutControl1;
            this.checkEdit_Filtro_Todos.TabIndex = 11;
            // 
            // checkEdit_Filtro_Autocad
            // 
            this.checkEdit_Filtro_Autocad.Location = new System.Drawing.Point(13, 252);
            this.checkEdit_Filtro_Autocad.Name = "checkEdit_Filtro_Autocad";
            this.checkEdit_Filtro_Autocad.Properties.Caption = "Importar AutoCAD (*.dwg)";
            this.checkEdit_Filtro_Autocad.Size = new System.Drawing.Size(372, 20);
            this.checkEdit_Filtro_Autocad.StyleController = this.layoutControl1;
            this.checkEdit_Filtro_Autocad.TabIndex = 10;
            // 
            // checkEdit_Filtro_Word
            // 
            this.checkEdit_Filtro_Word.Location = new System.Drawing.Point(389, 228);
            this.checkEdit_Filtro_Word.Name = "checkEdit_Filtro_Word";
            this.checkEdit_Filtro_Word.Properties.Caption = "Importar MS Word (*.doc; *.docx)";
            this.checkEdit_Filtro_Word.Size = new System.Drawing.Size(373, 20);
            this.checkEdit_Filtro_Word.StyleController = this.layoutControl1;
            this.checkEdit_Filtro_Word.TabIndex = 9;
            // 
            // checkEdit_Filtro_PDF
            // 
            this.checkEdit_Filtro_PDF.Location = new System.Drawing.Point(13, 228);
            this.checkEdit_Filtro_PDF.Name = "checkEdit_Filtro_PDF";
            this.checkEdit_Filtro_PDF.Properties.Caption = "Importar PDF (*.pdf)";
            this.checkEdit_Filtro_PDF.Size = new System.Drawing.Size(372, 20);
            this.checkEdit_Filtro_PDF.StyleController = this.layoutControl1;
            this.checkEdit_Filtro_PDF.TabIndex = 8;
            // 
            // simpleButton_Browse
            // 
            this.simpleButton_Browse.Location = new System.Drawing.Point(706, 64);
            this.simpleButton_Browse.Name = "simpleButton_Browse";
            this.simpleButton_Browse.Size = new System.Drawing.Size(56, 20);
            this.simpleButton_Browse.StyleController = this.layoutControl1;
            this.simpleButton_Browse.TabIndex = 5;
            this.simpleButton_Browse.Text = "...";
            // 
            // textEdit_Caminho
            // 
            this.textEdit_Caminho.Location = new System.Drawing.Point(13, 64);
            this.textEdit_Caminho.Name = "textEdit_Caminho";
            this.textEdit_Caminho.Properties.ReadOnly = true;
            this.textEdit_Caminho.Size = new System.Drawing.Size(689, 20);
            this.textEdit_Caminho.StyleController = this.layoutControl1;
            this.textEdit_Caminho.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.simpleLabelItem_Mensagem,
            this.tabbedControlGroup1,
            this.layoutControlItem_Progresso,
            this.simpleLabelItem_Progresso});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.Size = new System.Drawing.Size(775, 505);
            this.Root.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup_Parametros;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(765, 456);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Parametros,
            this.layoutControlGroup_Arquivos});
            // 
            // layoutControlGroup_Parametros
            // 
            this.layoutControlGroup_Parametros.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Parametros.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Parametros.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Parametros.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem3,
            this.layoutControlGroup2,
            this.layoutControlGroup1,
            this.layoutControlGroup3,
            this.layoutControlGroup4});
            this.layoutControlGroup_Parametros.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Parametros.Name = "layoutControlGroup_Parametros";
            this.layoutControlGroup_Parametros.Size = new System.Drawing.Size(759, 420);
            this.layoutControlGroup_Parametros.Text = "Parâmetros de Importação";
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 352);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(759, 68);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(759, 51);
            this.layoutControlGroup2.Text = "Local dos Arquivos";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Caminho;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(693, 24);
            this.layoutControlItem1.Text = "Local dos Arquivos:";
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.simpleButton_Browse;
            this.layoutControlItem2.Location = new System.Drawing.Point(693, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(60, 0);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(60, 1);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(60, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 51);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(759, 89);
            this.layoutControlGroup1.Text = "Mapeamento Arquivo x Produto";
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.radioGroup1;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(0, 62);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(54, 62);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(753, 62);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem6,
            this.layoutControlItem9});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 140);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(759, 99);
            this.layoutControlGroup3.Text = "Filtros de Extensão";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.checkEdit_Filtro_PDF;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(376, 24);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.checkEdit_Filtro_Autocad;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(376, 24);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.checkEdit_Filtro_Todos;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(753, 24);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.checkEdit_Filtro_Word;
            this.layoutControlItem6.Location = new System.Drawing.Point(376, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(377, 24);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.checkEdit_Filtro_Imagem;
            this.layoutControlItem9.Location = new System.Drawing.Point(376, 48);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(377, 24);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.layoutControlItem13,
            this.layoutControlItem3,
            this.layoutControlItem_Etiquetas});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 239);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(759, 137);
            this.layoutControlGroup4.Text = "Parâmetros Gerais";
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.comboBoxEdit_ID_Produto;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(753, 24);
            this.layoutControlItem10.Text = "O que define o ID do produto:";
            this.layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(145, 13);
            this.layoutControlItem10.TextToControlDistance = 5;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.radioGroup_Revisao;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(0, 38);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(54, 38);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(753, 38);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkEdit_Recursividade;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 62);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(753, 24);
            this.layoutControlItem3.TextVisible = false;
            // 
            // tokenEdit_Etiquetas
            // 
            this.tokenEdit_Etiquetas.Location = new System.Drawing.Point(163, 389);
            this.tokenEdit_Etiquetas.MenuManager = this.ribbonControl1;
            this.tokenEdit_Etiquetas.Name = "tokenEdit_Etiquetas";
            this.tokenEdit_Etiquetas.Size = new System.Drawing.Size(599, 20);
            this.tokenEdit_Etiquetas.StyleController = this.layoutControl1;
            this.tokenEdit_Etiquetas.TabIndex = 20;
            // 
            // layoutControlItem_Etiquetas
            // 
            this.layoutControlItem_Etiquetas.Control = this.tokenEdit_Etiquetas;
            this.layoutControlItem_Etiquetas.Location = new System.Drawing.Point(0, 86);
            this.layoutControlItem_Etiquetas.Name = "layoutControlItem_Etiquetas";
            this.layoutControlItem_Etiquetas.Size = new System.Drawing.Size(753, 24);
            this.layoutControlItem_Etiquetas.Text = "Etiquetas a aplicar:";
            this.layoutControlItem_Etiquetas.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Etiquetas.TextSize = new System.Drawing.Size(145, 13);
            this.layoutControlItem_Etiquetas.TextToControlDistance = 5;
            // 
            // layoutControlGroup_Arquivos
            // 
            this.layoutControlGroup_Arquivos.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Arquivos.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Arquivos.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Arquivos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12});
            this.layoutControlGroup_Arquivos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Arquivos.Name = "layoutControlGroup_Arquivos";
            this.layoutControlGroup_Arquivos.Size = new System.Drawing.Size(759, 420);
            this.layoutControlGroup_Arquivos.Text = "Arquivos Mapeados";
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.gridControl_Arquivos;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(759, 420);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem_Progresso
            // 
            this.layoutControlItem_Progresso.Control = this.progressBarControl_Progresso;
            this.layoutControlItem_Progresso.Location = new System.Drawing.Point(0, 456);
            this.layoutControlItem_Progresso.Name = "layoutControlItem_Progresso";
            this.layoutControlItem_Progresso.Size = new System.Drawing.Size(765, 22);
            this.layoutControlItem_Progresso.TextVisible = false;
            // 
            // simpleLabelItem_Progresso
            // 
            this.simpleLabelItem_Progresso.Location = new System.Drawing.Point(0, 478);
            this.simpleLabelItem_Progresso.Name = "simpleLabelItem_Progresso";
            this.simpleLabelItem_Progresso.Size = new System.Drawing.Size(765, 17);
            this.simpleLabelItem_Progresso.TextSize = new System.Drawing.Size(155, 13);
            // 
            // simpleLabelItem_Mensagem
            // 
            this.simpleLabelItem_Mensagem.AllowHotTrack = false;
            this.simpleLabelItem_Mensagem.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.simpleLabelItem_Mensagem.AppearanceItemCaption.Options.UseForeColor = true;
            this.simpleLabelItem_Mensagem.Location = new System.Drawing.Point(0, 0);
            this.simpleLabelItem_Mensagem.Name = "simpleLabelItem_Mensagem";
            this.simpleLabelItem_Mensagem.Size = new System.Drawing.Size(765, 17);
            this.simpleLabelItem_Mensagem.Text = "O repositório de anexos de produtos não está configurado no ERP. Sem ele os arqui" +
    "vos não podem ser importados.";
            this.simpleLabelItem_Mensagem.TextSize = new System.Drawing.Size(155, 13);
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("open2", "image://svgimages/actions/open2.svg");
            // 
            // frmProduto_Importador_Anexos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(775, 562);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "frmProduto_Importador_Anexos";
            this.Text = "Importador de Anexos";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Recursividade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Revisao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl_Progresso.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Arquivos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Arquivos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ID_Produto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Filtro_Imagem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Filtro_Todos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Filtro_Autocad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Filtro_Word.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Filtro_PDF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Caminho.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Parametros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Arquivos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Progresso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Progresso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Mensagem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tokenEdit_Etiquetas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Etiquetas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Browse;
        /// <summary>
        /// Read-only in the designer, so its text changes only through Definir_Caminho.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Caminho;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Filtro_Imagem;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Filtro_Todos;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Filtro_Autocad;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Filtro_Word;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Filtro_PDF;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Processar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Importar;
        /// <summary>
        /// Its items and their keys are added in Inicializar_Componentes, not in the designer.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_ID_Produto;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Arquivos;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Parametros;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl_Progresso;
        private DevExpress.XtraGrid.GridControl gridControl_Arquivos;
        /// <summary>
        /// Its column FieldNames must match the property names of clsArquivo for the binding to
        /// fill the columns.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Arquivos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Progresso;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Progresso;
        /// <summary>
        /// Read by Processar and Carregar_Anexos_Existentes to decide whether files already
        /// attached are skipped.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup_Revisao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        /// <summary>
        /// Its EditValue is compared with cntMapeamento_Pasta to pick folder-name or file-name
        /// mapping.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Recursividade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        /// <summary>
        /// Shown only when Carregar_Repositorio finds no repository.
        /// </summary>
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Mensagem;
        /// <summary>
        /// Filled from the repository in Carregar_Repositorio. Its selected tokens are the tags
        /// that Aplicar_Etiquetas applies.
        /// </summary>
        private DevExpress.XtraEditors.TokenEdit tokenEdit_Etiquetas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Etiquetas;
        private XtraFolderBrowserDialog xtraFolderBrowserDialog;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Classes Privadas

        /// <summary>
        /// One grid row: a file matched to a product. Its property names are the grid columns'
        /// FieldNames, so renaming one empties that column.
        /// </summary>
        private class clsArquivo
        {
            /// <summary>
            /// Names the product's folder in the repository and is the key of the attachment
            /// record.
            /// </summary>
            public string prod_pkey { get; set; }
            public string Codigo { get; set; }
            public string Descricao { get; set; }
            public string Unidade { get; set; }
            /// <summary>
            /// The full path on disk. Importar uploads from it and takes the stored name and
            /// extension from it.
            /// </summary>
            public string Arquivo { get; set; }

            // Preenchido durante o processamento (importação ou erro).
            public string Resultado { get; set; } = string.Empty;
            /// <summary>
            /// This is set only after the product record has been written. It keeps the row out of
            /// later imports in the same analysis.
            /// </summary>
            public bool Importado { get; set; } = false;
        }

        /// <summary>
        /// A file found by the scan, before any product lookup.
        /// </summary>
        private class clsCandidato
        {
            /// <summary>
            /// Already normalised by Pegar_ID, so it matches the trimmed ID_Mapeamento text from
            /// the query.
            /// </summary>
            public string ID { get; set; }
            public string Arquivo_Completo { get; set; }
        }

        /// <summary>
        /// The product data from one query row, keyed in Carregar_Produtos by its mapping ID.
        /// </summary>
        private class clsProduto_Localizado
        {
            public string Pkey { get; set; }
            public string Codigo { get; set; }
            public string Descricao { get; set; }
            public string Unidade { get; set; }
        }

        #endregion
    }
}
