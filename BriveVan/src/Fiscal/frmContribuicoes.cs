/*
 * Lets the user pick a branch, a period, an output folder and movement filters, then builds and
 * writes an EFD Contribuições file. Load attaches the button handlers and fills the controls,
 * restoring the last folder saved under sCnt_Chave_Caminho. The Gerar button validates the input,
 * asks for confirmation, starts the working state and calls Gerar_SPED. Gerar_SPED turns the radio
 * choice into entry and exit flags, subscribes to the progress event, assembles and writes the
 * file, and always unsubscribes and closes its connection. The progress handler drives the shared
 * progress indicator from the values that event reports.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using CALTARIX.Winforms;
using CALTARIX.Funcoes;
using CALTARIX.Resources;

using BriveVan.Consultas;
using BriveVan.Objetos;
using DevExpress.XtraBars;
using BriveVan.Componentes;
using CALTARIX;
using CALTARIX.SPED.Std;

namespace BriveVan.Fiscal
{
    public partial class frmContribuicoes : RibbonForm
    {
        #region Atributos

        /// <summary>
        /// Key used by Registro.Setar when a folder is chosen and by Registro.Pegar on load, so the
        /// output folder carries over between sessions.
        /// </summary>
        private const string sCnt_Chave_Caminho = "SPED_Caminho";

        #endregion

        #region Construtores

        public frmContribuicoes()
        {
            InitializeComponent();
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Only the Load subscription is made in the designer; the other handlers are attached
        /// here, before Inicializar_Componentes fills the controls.
        /// </summary>
        private void frmContribuicoes_Load(object sender, EventArgs e)
        {
            simpleButton_Local.Click += simpleButton_Local_Click;
            barButtonItem_Gerar.ItemClick += barButtonItem_Gerar_ItemClick;
            barButtonItem_Bloco_0500.ItemClick += barButtonItem_Bloco_0500_ItemClick;

            Inicializar_Componentes();
        }
        private void barButtonItem_Bloco_0500_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the chart-of-accounts maintenance form as a child of this form's parent.
            Util.Abrir_Formulario_Filho(this.ParentForm, "Fiscal", "frmManutencao_Plano_Contas_Contabil", false);
        }

        private void barButtonItem_Gerar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The branch check applies only on the Contribuições tab; a null Filial is what the
            // lookup holds when its "all" option is chosen, since the designer sets
            // Permitir_Opcao_Todos.
            if (xtraTabControl_SPED.SelectedTabPage == xtraTabPage_Contribuicoes)
            {
                if (uscFiltro_Filial_searchLookUpEdit_Filial.Filial == null)
                {
                    Util.Mensagem.Exibir_Aviso("O EFD CONTRIBUIÇÕES  não pode ser gerado para todas as filiais. Selecione uma filial e gere os arquivos separadamente.");
                    return;
                }
            }
            // A path of only spaces counts as empty.
            if (textEdit_Local.Text.Trim() == string.Empty)
            {
                Util.Mensagem.Exibir_Aviso("Informe o local para geração do arquivo.");
                return;
            }
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma geração do arquivo?") == DialogResult.Yes)
            {
                // Descansar is called on both the success and failure paths so the working state
                // is cleared either way. An exception thrown inside Gerar_SPED counts as a failure.
                Util.Trabalho.Iniciar(true);

                bool bGerado;
                try
                {
                    bGerado = Gerar_SPED();
                }
                catch (Exception)
                {
                    bGerado = false;
                }

                if (bGerado)
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Informacao("Arquivo EFD CONTRIBUIÇÕES gerado com sucesso.");
                }
                else
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Erro("Não foi possível gerar o arquivo EFD CONTRIBUIÇÕES.");
                }
            }
        }

        private void simpleButton_Local_Click(object sender, EventArgs e)
        {
            folderBrowserDialog_Local.Description = "Selecione o local onde o arquivo do SPED deve ser gerado.";
            // Cancelling leaves both the text box and the stored value as they were.
            if (folderBrowserDialog_Local.ShowDialog() == DialogResult.OK)
            {
                textEdit_Local.Text = folderBrowserDialog_Local.SelectedPath;
                // Ensures the path ends with a backslash, so a selection of C:\Arquivos becomes
                // C:\Arquivos\ before it is shown and saved.
                if (Texto.Pegar_Direita(textEdit_Local.Text, 1) != @"\")
                    textEdit_Local.Text += @"\";

                Componentes.Util.Registro.Setar(sCnt_Chave_Caminho, textEdit_Local.Text.Trim());


            }
        }

        #endregion

        #region Metodos

        /// <summary>
        /// The connection is opened only to load the branch list and is closed right after.
        /// </summary>
        private void Inicializar_Componentes()
        {
            //-----------------------------------------------------------------------
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            uscFiltro_Filial_searchLookUpEdit_Filial.Carregar(objConexao);

            objConexao.Fechar();
            objConexao = null;

            evranoPeriodo_Periodo.CALTARIX_Exibir_CheckEdit = false;
            // Both ends of the period default to the current moment, replacing the designer's
            // start-of-day and end-of-day values.
            evranoPeriodo_Periodo.CALTARIX_Data_Inicial = DateTime.Now;
            evranoPeriodo_Periodo.CALTARIX_Data_Final = DateTime.Now;

            simpleButton_Local.Image = Icones_16.Buscar;


            ribbon_SPED.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbon_SPED.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();
            // Adds a close button to the first ribbon page and routes it to Fechar_ItemClick.
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(ribbon_SPED.Pages[0]).ItemClick += Fechar_ItemClick;

            //Bloco 0100
            barButtonItem_Contabilista.ImageIndex = 51;
            // Each button uses the same index into both the 16-pixel and 32-pixel image
            // collections assigned just above.
            barButtonItem_Contabilista.LargeImageIndex = 51;

            //Gerar
            barButtonItem_Gerar.ImageIndex = 10;
            barButtonItem_Gerar.LargeImageIndex = 10;

            //Bloco 0
            barButtonItem_Bloco_0500.ImageIndex = 35;
            barButtonItem_Bloco_0500.LargeImageIndex = 35;

            //Bloco 0300
            barButtonItem_Bloco_0300.ImageIndex = 35;
            barButtonItem_Bloco_0300.LargeImageIndex = 35;

            //Bloco E111
            barButtonItem_Bloco_E111.ImageIndex = 35;
            barButtonItem_Bloco_E111.LargeImageIndex = 35;

            //Bloco E220
            barButtonItem_Bloco_E220.ImageIndex = 35;
            barButtonItem_Bloco_E220.LargeImageIndex = 35;

            //Bloco E530
            barButtonItem_Bloco_E530.ImageIndex = 35;
            barButtonItem_Bloco_E530.LargeImageIndex = 35;

            //Local de gravação
            textEdit_Local.Text = Componentes.Util.Registro.Pegar(sCnt_Chave_Caminho);
        }

        private void Fechar_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns the result of GerarArquivo; any exception propagates to
        /// barButtonItem_Gerar_ItemClick, which treats it as a failure.
        /// </summary>
        private bool Gerar_SPED()
        {
            CALTARIX.SPED.Std.EFD_CONTRIBUICOES sped = new CALTARIX.SPED.Std.EFD_CONTRIBUICOES();
            CALTARIX.ConexaoSqlClient dbHelper = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            BriveVan.Objetos.clsFilial filial = new clsFilial(Util.Sessao.Sessao_Atual, dbHelper);

            bool temFilter_ICMS_IPI_Entrada = false;
            bool temFilter_ICMS_IPI_Saida = false;

            // Index 0 sets both flags, 1 only entries and 2 only exits; any other index, such as
            // -1 when nothing is selected, leaves both false.
            if (radioGroup_ICMS_IPI_Movimento.SelectedIndex == 0)
            {
                temFilter_ICMS_IPI_Entrada = true;
                temFilter_ICMS_IPI_Saida = true;
            }
            else if (radioGroup_ICMS_IPI_Movimento.SelectedIndex == 1)
            {
                temFilter_ICMS_IPI_Entrada = true;
                temFilter_ICMS_IPI_Saida = false;

            }
            else if (radioGroup_ICMS_IPI_Movimento.SelectedIndex == 2)
            {
                temFilter_ICMS_IPI_Entrada = false;
                temFilter_ICMS_IPI_Saida = true;

            }

            try
            {
                // If Filial is null here, for example when another tab is selected, this throws
                // inside the try, so the finally still runs and the caller reports failure.
                filial.ID = uscFiltro_Filial_searchLookUpEdit_Filial.Filial.ID;
                // The handler is subscribed for this generation and removed when it ends.
                BriveVan.Objetos.SPED.EFD_CONTRIBUICOES.CONTRIBUICOES.Status_MontaSped += CONTRIBUICOES_Status_MontaSped;
                BriveVan.Objetos.SPED.EFD_CONTRIBUICOES.CONTRIBUICOES.Montar_SPED(dbHelper, sped, filial, evranoPeriodo_Periodo.CALTARIX_Data_Inicial, evranoPeriodo_Periodo.CALTARIX_Data_Final,
                                                                 temFilter_ICMS_IPI_Entrada, temFilter_ICMS_IPI_Saida, checkEdit_ICMS_IPI_Vendas.Checked, checkEdit_ICMS_IPI_DOC_Cod_Participante.Checked);


                // The file is written into the folder shown in textEdit_Local, which always ends
                // with a backslash when it was set through the folder dialog.
                return sped.GerarArquivo(textEdit_Local.Text, true);
            }
            finally
            {
                // Running in finally means a failure in Montar_SPED or GerarArquivo still detaches
                // the handler, so a later generation does not receive duplicate progress calls.
                BriveVan.Objetos.SPED.EFD_CONTRIBUICOES.CONTRIBUICOES.Status_MontaSped -= CONTRIBUICOES_Status_MontaSped;
                dbHelper.Fechar();
            }
        }

        /// <summary>
        /// A positive current value means progress. The bar is started with the reported maximum if
        /// Maximo is still 0; after that, a matching maximum updates only the value, and a
        /// different maximum updates both. For example, (msg, 1, 50) starts a bar of 50 at step 1,
        /// and a later (msg, 3, 80) moves it to step 3 with a maximum of 80.
        /// </summary>
        private void CONTRIBUICOES_Status_MontaSped(string sMensagem, int iProgresso_Atual, int iProgresso_Maximo)
        {
            if (iProgresso_Atual > 0)
            {
                if (Util.Trabalho.Progresso.Maximo == 0) Util.Trabalho.Progresso.Iniciar(iProgresso_Maximo, false);
                if (iProgresso_Maximo == Util.Trabalho.Progresso.Maximo)
                    Util.Trabalho.Progresso.Atualizar(sMensagem, iProgresso_Atual);
                else
                    Util.Trabalho.Progresso.Atualizar(sMensagem, iProgresso_Atual, iProgresso_Maximo);
            }
            else
            {
                // Zero or a negative current value stops the bar and shows the message as a notice
                // instead.
                Util.Trabalho.Progresso.Descansar();
                Util.Trabalho.Atualizar_Aviso(sMensagem, true);
            }
        }
        #endregion
    }
}
