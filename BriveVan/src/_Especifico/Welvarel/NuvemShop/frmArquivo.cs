/*
 * Dialog that lets the user pick a branch and a .csv file path. After a DialogResult of OK, the
 * caller reads the result from Filial_ID and Caminho_Arquivo. The constructor loads the branch
 * lookup and hands Selecionar and Cancelar to Guidelines as the confirm and cancel actions. It
 * also registers the path box with the validator, so Selecionar closes the form only when
 * validation passes.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX;
using static BriveVan.Util;

namespace BriveVan._Especifico.Welvarel.NuvemShop
{
    public partial class frmArquivo : DevExpress.XtraEditors.XtraForm
    {
        public frmArquivo()
        {
            InitializeComponent();

            Inicializar_Componentes();

            Guidelines.Ajustar_UI_Tela_Alreraa(
                this,
                Guidelines.eTamanho_Imagem_Botao.Imagem_16,
                Guidelines.eTipo_Acao_Confirmacao.Selecionar,
                Guidelines.eTipo_Acao_Desistencia.Cancelar,
                Selecionar,
                Cancelar);

            this.simpleButton_Arquivo.Click += SimpleButton_Arquivo_Click;

            caltarixValidacao.CALTARIX_Adicionar_Controle(this.textEdit_Caminho, string.Empty);

            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }        

        /// <summary>
        /// Both fields stay empty unless Selecionar completes. Read them only after
        /// DialogResult.OK.
        /// </summary>
        public string Filial_ID = string.Empty;
        public string Caminho_Arquivo = string.Empty;

        #region Eventos
        private void SimpleButton_Arquivo_Click(object sender, EventArgs e)
        {
            string Caminho_Pasta = string.Empty;
            string Nome_Arquivo = string.Empty;

            using (OpenFileDialog openFileExcel = new OpenFileDialog())
            {
                openFileExcel.Title = @"Localizar Arquivo Excel - Importação Pedido de Venda";
                openFileExcel.Filter = @"Arquivos do Excel (*.csv)|*.csv|Todos os Arquivos (*.*)|*.*";
                openFileExcel.FileName = string.Empty;
                openFileExcel.CheckFileExists = true;
                openFileExcel.CheckPathExists = true;
                openFileExcel.Multiselect = false;

                // If the user cancels the file dialog, the path box keeps its old text.
                if (openFileExcel.ShowDialog() == DialogResult.OK)
                {
                    Nome_Arquivo = openFileExcel.FileName;
                    textEdit_Caminho.Text = Nome_Arquivo;
                }
            }
        }
        #endregion
       
        #region Métodos Internos       
        /// <summary>
        /// Opens a connection just to fill the branch lookup, then closes it. The "all" option is
        /// turned off, so a single branch must be chosen. The default is the logged-in user's own
        /// branch.
        /// </summary>
        private void Inicializar_Componentes()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);           

            // Busca
            uscFiltro_Filial_searchLookUpEdit_Preferencial.Permitir_Opcao_Todos = false;
            uscFiltro_Filial_searchLookUpEdit_Preferencial.Carregar(objConexao);
            uscFiltro_Filial_searchLookUpEdit_Preferencial.Filial = Logon.Usuario_Logado.Filial_Padrao;   

            objConexao.Fechar();
        }

        private void Cancelar()
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Validation runs first. If it fails, the form stays open and neither public field
        /// changes.
        /// </summary>
        private void Selecionar()
        {
            if(caltarixValidacao.CALTARIX_Executar_Validacao(true)) 
            { 
                Filial_ID = uscFiltro_Filial_searchLookUpEdit_Preferencial.Filial.ID;

                Caminho_Arquivo = this.textEdit_Caminho.Text;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }            
        }
        #endregion
    }
}
