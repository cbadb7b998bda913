/*
 * Dialog that asks for a branch and an Excel file and returns them through two public fields. The
 * constructor builds the layout and registers both inputs with the validation component. It then
 * loads the branch list preset to the logged-in user's default branch and wires Selecionar and
 * Cancelar to the confirm and cancel actions set up by Util.Guidelines. Callers should read
 * Filial_ID and Caminho_Arquivo only after a DialogResult of OK; on cancel they stay empty
 * strings.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using CALTARIX;
using CALTARIX.Winforms;
using BriveVan.Consultas.Filtros;

namespace BriveVan._Especifico.Bebedouro
{
    public partial class frmArquivo : DevExpress.XtraEditors.XtraForm
    {
        public string Filial_ID = string.Empty;
        public string Caminho_Arquivo = string.Empty;
        public frmArquivo()
        {
            InitializeComponent();
            // This runs after InitializeComponent because it uses the controls the designer
            // creates.
            Inicializar_Componentes();
            Util.Guidelines.Ajustar_UI_Tela_Alreraa(this, Util.Guidelines.eTamanho_Imagem_Botao.Imagem_16, Util.Guidelines.eTipo_Acao_Confirmacao.Selecionar, Util.Guidelines.eTipo_Acao_Desistencia.Cancelar,
                                                            delegate
                                                            {
                                                                this.Selecionar();
                                                            }, delegate
                                                            {
                                                                this.Cancelar();
                                                            }
                                                        );
            simpleButton_Arquivo.Click += SimpleButton_Arquivo_Click;
        }

        /// <summary>
        /// The path box is read-only, so this picker is the only way to fill it. Cancelling the
        /// picker leaves any earlier path in place.
        /// </summary>
        private void SimpleButton_Arquivo_Click(object sender, EventArgs e)
        {
            string strArquivo = string.Empty;
            string strCaminho = string.Empty;
            using (OpenFileDialog _ofd = new OpenFileDialog())
            {
                _ofd.Title = "Localizar Arquivo Excel - Importação de Lista de Preço";
                _ofd.Filter = "Arquivos do Excel (*.xlsx)|*.xlsx; *.xls|Todos os Arquivos (*.*)|*.*";
                _ofd.FileName = string.Empty;
                // The picker accepts only a path that already exists.
                _ofd.CheckFileExists = true;
                _ofd.CheckPathExists = true;
                _ofd.Multiselect = false;
                if (_ofd.ShowDialog() == DialogResult.OK)
                {
                    
                    strCaminho = _ofd.FileName;
                    textEdit_Caminho.Text = strCaminho;
                }
            }
        }

        private void Inicializar_Componentes()
        {
            this.evranoCadastro_Produto.Setar_Form_Controlado(this);

            // The branch lookup and the file path are registered for validation.
            this.evranoCadastro_Produto.Adicionar_Controle_Validado(this.uscFiltro_Filial_searchLookUpEdit_Preferencial.Controle_SearchLookUpEdit);
            this.evranoCadastro_Produto.Adicionar_Controle_Validado(this.textEdit_Caminho);

            this.evranoCadastro_Produto.Executar_Validar_Cadastro(false);

            // This connection serves only to load the branch list and is closed once the list is
            // loaded.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);


            // This overrides the designer's true, so the "all" option is not offered. Selecionar
            // reads Filial.ID from the chosen branch.
            this.uscFiltro_Filial_searchLookUpEdit_Preferencial.Permitir_Opcao_Todos = false;
            this.uscFiltro_Filial_searchLookUpEdit_Preferencial.Carregar(objConexao);
            this.uscFiltro_Filial_searchLookUpEdit_Preferencial.Filial = Util.Logon.Usuario_Logado.Filial_Padrao;

            objConexao.Fechar();

        }
        private void Cancelar()
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        private void Selecionar()
        {
            // If validation fails, nothing is copied and the form stays open.
            if (this.evranoCadastro_Produto.Executar_Validar_Cadastro(true))
            {
                this.Filial_ID = this.uscFiltro_Filial_searchLookUpEdit_Preferencial.Filial.ID;
                this.Caminho_Arquivo = this.textEdit_Caminho.Text;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
