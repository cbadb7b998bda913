#region Usings

using System;
using System.Collections.Generic;

#endregion

namespace BriveVan.Componentes.Repositorio
{
    /// <summary>
    /// Uso:
    ///     1) Construtor
    ///     2) Atributos
    /// </summary>
    public partial class frmGerenciador_Upload : DevExpress.XtraEditors.XtraForm
    {
        #region Variáveis

        private BriveVan.Objetos.Repositorio.clsArquivo.eAcao_Arquivo_Duplicado myDuplicacao_Ultima_Acao;
        /// <summary>
        /// This list is the grid's data source, so every add and remove has to be followed by
        /// Atualizar_Grid.
        /// </summary>
        private List<UtilRepositorio.clsArquivo> myArquivos = new List<UtilRepositorio.clsArquivo>();
        #endregion

        #region Atributos

        /// <summary>
        /// Lista de arquivos a adicionar/fazer upload
        /// </summary>
        internal List<UtilRepositorio.clsArquivo> Arquivos { get => myArquivos; set => myArquivos = value; }

        /// <summary>
        /// Caminho do repositório onde se deseja fazer upload dos arquivos
        /// </summary>
        public string Caminho
        {
            set
            {
                // Write-only. The read-only text box holds the destination and is read back as the
                // upload target in Salvar.
                textEdit_Destino.Text = value;
            }
        }

        /// <summary>
        /// Realiza a inserção dos arquivos sem precisar pressionar "Salvar"
        /// </summary>
        public bool Modo_Rapido { get; set; } = false;

        #endregion

        #region Construtores

        /// <summary>
        /// Events are wired before Inicializar_Componentes, which loads the grid and makes a new
        /// session tag for each form instance.
        /// </summary>
        public frmGerenciador_Upload()
        {
            InitializeComponent();

            //--- Disparado pelo form
            //
            this.gridControl_Arquivos.DragEnter += GridControl_Arquivos_DragEnter;
            this.gridControl_Arquivos.DragDrop += GridControl_Arquivos_DragDrop;
            this.Shown += FrmGerenciador_Upload_Shown;

            //--- Simples botões
            //
            this.simpleButton_Adicionar.Click += (s, e) =>
            {
                // exibir o opendialog

                this.xtraOpenFileDialog.Title = BriveVan.Componentes.Idiomas.Idioma.frmGerenciador_Upload_Selecionar_Titulo;
                xtraOpenFileDialog.Multiselect = true;

                if (xtraOpenFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    foreach(string f in xtraOpenFileDialog.FileNames)
                    {
                        // Paths already in the list are skipped silently.
                        if(!Existe_Arquivo(f))
                        {
                            UtilRepositorio.clsArquivo a = new UtilRepositorio.clsArquivo();
                            a.Arquivo = System.IO.Path.GetFileName(f);
                            a.Arquivo_Completo = f;
                            a.Resultado = string.Empty;

                            myArquivos.Add(a);
                        }
                    }

                    // atualizar o grid
                    Atualizar_Grid();
                }
            };

            this.simpleButton_Remover.Click += (s, e) =>
            {
                // A negative handle means no row is focused, so there is nothing to remove.
                if (gridView_Arquivos.FocusedRowHandle < 0) return;

                // The view row is mapped back to its list index, so the right entry is removed
                // even when the grid is sorted differently from myArquivos.
                myArquivos.RemoveAt(gridView_Arquivos.GetFocusedDataSourceRowIndex());

                // atualizar o grid
                Atualizar_Grid();
            };

            Inicializar_Componentes();

        }

        private void FrmGerenciador_Upload_Shown(object sender, EventArgs e)
        {
            // Runs only after the form is visible, so quick mode needs the files placed in
            // Arquivos before showing. With an empty list nothing happens here and no warning
            // appears.
            if (Modo_Rapido && myArquivos.Count > 0)
            {
                Salvar();
            }
        }

        /// <summary>
        /// Dropped files go through the same duplicate check as the file chooser.
        /// </summary>
        private void GridControl_Arquivos_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // While uploading the add button is locked, and drops are refused the same way.
            if (!this.simpleButton_Adicionar.Enabled) return;

            // recuperar a lista de filepath/filename
            string[] aArquivos = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop);

            // para cada arquivo perguntado
            foreach(string f in aArquivos)
            {
                // verifica se ja nao existe na lista

                if (!Existe_Arquivo(f))
                {
                    // adiciona o arquivo e as informações necessárias

                    UtilRepositorio.clsArquivo a = new UtilRepositorio.clsArquivo();
                    a.Arquivo = System.IO.Path.GetFileName(f);
                    a.Arquivo_Completo = f;
                    a.Resultado = string.Empty;

                    myArquivos.Add(a);
                }
            }

            // atualizar o grid

            Atualizar_Grid();
        }

        private void GridControl_Arquivos_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // When the drag holds no files, Effect stays None and the drop is refused.
            if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop)) e.Effect = System.Windows.Forms.DragDropEffects.Copy;
        }

        #endregion

        #region Métodos

        private void Inicializar_Componentes()
        {
            // ajustar a forma
            BriveVan.Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Processar, Salvar);

            // icone da janela
            this.IconOptions.SvgImage = CALTARIX.Resources.Packs.FileAndDocumentSvg._968070_040_file_10;

            this.caltarixPainelInfo1.CALTARIX_Mensagem = BriveVan.Componentes.Idiomas.Idioma.frmGerenciador_Upload_Aviso_Revisao;

            // gerar TAG
            CALTARIX.IO.Repositorio.CALTARIX_Session_Tag = System.Guid.NewGuid().ToString();

            // Esconder painel de progresso
            layoutControlItem_Progresso.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // ajustar visual do grid
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos atributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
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
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            };
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Arquivos, atributos);

            // carregar o grid
            Atualizar_Grid();
        }

        /// <summary>
        /// Perguntar se já está na lista de arquivos
        /// </summary>
        /// <param name="sArquivo"></param>
        /// <returns></returns>
        private bool Existe_Arquivo(string sArquivo)
        {
            // iterar por todos os arquivos e perguntar

            bool fExiste = false;

            foreach (UtilRepositorio.clsArquivo a in myArquivos)
            {
                // Full paths are compared ignoring case, so the same file picked twice is skipped.
                // Equal file names from different folders are both kept.
                if (a.Arquivo_Completo.ToUpper() == sArquivo.ToUpper())
                {
                    fExiste = true;
                    break;
                }
            }

            return fExiste;
        }

        /// <summary>
        /// Atualiza o dataSource e foca em uma linha específica. Para focar em linha específica, informar a linha (iRowFocus).
        /// </summary>
        /// <param name="iRowFocus"></param>
        public void Atualizar_Grid(int iRowFocus = -1)
        {
            // The same list is assigned again, and RefreshDataSource is needed because a List
            // raises no change events for the grid.
            this.gridControl_Arquivos.DataSource = myArquivos;
            this.gridControl_Arquivos.RefreshDataSource();

            // posicionar o foco do grid em uma linha específica
            if (iRowFocus >= 0)
            {
                this.gridView_Arquivos.FocusedRowHandle = iRowFocus;
            }

            // Processar eventos da interface do usuário.
            System.Windows.Forms.Application.DoEvents();
        }

        private void Salvar()
        {
            // verificar se tem algum arquivo

            if (myArquivos.Count == 0)
            {
                // Nothing is uploaded for an empty list. Only a warning is shown.
                BriveVan.Global.GlobalUtil.Mensagem.Exibir_Aviso(BriveVan.Componentes.Idiomas.Idioma.frmGerenciador_Upload_Selecionar_Primeiro, this);
                return;
            }


            // pedir a confirmação se necessário

            if (!Modo_Rapido)
            {
                var resultado = BriveVan.Global.GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao(BriveVan.Componentes.Idiomas.Idioma.frmGerenciador_Upload_Confirmar, this);
                // Answering No leaves the list and the buttons unchanged.
                if (resultado == BriveVan.Global.GlobalUtil.Mensagem.WindowsDialogResult.No)
                {
                    return;
                }
            }


            // iniciar o processamento
            BriveVan.Global.GlobalUtil.Trabalho.Iniciar(exibirMensagemInformativa: true);

            // Configurar o componente:
            progressBarControl_Progresso.Properties.Minimum = 0;
            // Maximum equals the file count and each file adds 1, so with 3 files the bar is full
            // after the third upload.
            progressBarControl_Progresso.Properties.Maximum = myArquivos.Count;

            // Exibir o progresso
            layoutControlItem_Progresso.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            // bloquear os botões de adicionar, remover e botão confirmar
            this.simpleButton_Adicionar.Enabled = false;
            // The loop below calls DoEvents on every file, which handles clicks while uploading.
            // These buttons are locked so the list can't change while it is being iterated.
            this.simpleButton_Remover.Enabled = false;
            BriveVan.Componentes.Extensoes.ExtXtraForm.CALTARIX_Pegar_Botao_Confirmacao(this).Enabled = false;
            BriveVan.Componentes.Extensoes.ExtXtraForm.CALTARIX_Pegar_Botao_Desistencia(this).Enabled = false;

            bool fErro = false;

            // processar os arquivos
            int iLinha = 0;
            // Every file is tried even after one fails, and each keeps its own result.
            foreach (UtilRepositorio.clsArquivo arq in myArquivos)
            {
                // definir o icone para andamento
                arq.Icone = CALTARIX.Resources.Icones_16.Sinal_Amarelo_1;
                arq.Resultado = BriveVan.Componentes.Idiomas.Idioma.frmGerenciador_Upload_Em_Andamento;

                // Post-increment focuses the row being uploaded: the first file focuses row 0, the
                // second row 1. This assumes the view shows rows in list order.
                Atualizar_Grid(iLinha++);

                // executar upload
                var ex = CALTARIX.IO.Repositorio.Upload_Arquivo(arq.Arquivo_Completo, textEdit_Destino.Text);

                // salvar resultado
                if (ex == null)
                {
                    arq.Icone = CALTARIX.Resources.Icones_16.Sinal_Verde_1;
                    arq.Resultado = BriveVan.Componentes.Idiomas.Idioma.frmGerenciador_Upload_Sucesso;
                    arq.Sucesso = true;
                }
                else
                {
                    arq.Icone = CALTARIX.Resources.Icones_16.Sinal_Vermelho_1;
                    // The error text is placed into the localized message, and the grid preview
                    // row shows it under the file.
                    arq.Resultado = string.Format(BriveVan.Componentes.Idiomas.Idioma.frmGerenciador_Upload_Erro, ex.Message);
                    arq.Sucesso = false;

                    // One failure keeps the dialog open so the red results stay visible. Only the
                    // cancel button is enabled again afterwards.
                    fErro = true;
                }

                // barra de progresso
                progressBarControl_Progresso.Increment(1);
            }

            // Esconder o progresso
            layoutControlItem_Progresso.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            // encerrar
            BriveVan.Global.GlobalUtil.Trabalho.Descansar();

            // Quick mode skips the closing message as well as the confirmation.
            if (!Modo_Rapido)
                BriveVan.Global.GlobalUtil.Mensagem.Exibir_Informacao(BriveVan.Componentes.Idiomas.Idioma.frmGerenciador_Upload_Concluido);

            // desbloquear o botao de desistencia
            BriveVan.Componentes.Extensoes.ExtXtraForm.CALTARIX_Pegar_Botao_Desistencia(this).Enabled = true;

            // se tiver sucesso, fechar a forma
            if (!fErro)
            {
                // OK is returned only when every file uploaded without an error.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }

        }


        #endregion

    }
}
