/*
 * Dialog that names a new folder and creates it. Carregar resolves a base path, which is the
 * repository's Unidade_Completa followed by the parent directory's Caminho_Logico, or the drive
 * alone when there is no parent. As the user types, a read-only field shows the base, then the
 * trimmed name, then a backslash. Salvar runs on Enter or the save button: it validates, creates
 * the directory, stores it in Diretorio_Criado and closes with OK. Repositorio_Local must be set,
 * with Diretorio_Pai set if needed, before Carregar is called.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos.Repositorio;
using BriveVan.Utilitario.Repositorio.Gerenciador;
using System;
using System.Windows.Forms;
using BriveVan.Objetos;
using CALTARIX.IO;
using System.Data;

namespace BriveVan.Utilitario.Repositorio.Gerenciador
{
    public partial class frmGerenciador_Nova_Pasta : DevExpress.XtraEditors.XtraForm
    {
        public clsRepositorio_Local Repositorio_Local { private get; set; }
        /// <summary>
        /// Null means the folder is created at the root of the repository.
        /// </summary>
        public clsDiretorio Diretorio_Pai { private get; set; }
        /// <summary>
        /// Set only after Diretorio.Criar returns without throwing.
        /// </summary>
        public clsDiretorio Diretorio_Criado { get; private set; }
        /// <summary>
        /// Stays empty until Carregar runs, and also when the repository or parent fails to load.
        /// </summary>
        private string myCaminho_Completo_Base = string.Empty;

        public frmGerenciador_Nova_Pasta()
        {
            InitializeComponent();

            this.Shown += (s,e)=>
            {
                // Selecting the default text lets the first keystroke replace it.
                textEdit_Nova_Pasta.SelectAll();
                Preencher_Caminho_Completo();
            };
            textEdit_Nova_Pasta.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Return)
                        Salvar();
                };
            textEdit_Nova_Pasta.TextChanged += (s, e) =>
                { Preencher_Caminho_Completo(); };

            Inicializar_Componentes();
        }

        private void Preencher_Caminho_Completo()
        {
            // For example, a base of "R:\Docs\" and a typed name of " Notas " gives
            // "R:\Docs\Notas\".
            textEdit_Caminho_Completo.Text = myCaminho_Completo_Base + textEdit_Nova_Pasta.Text.Trim() + "\\";
        }

        void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(
                ExtXtraForm.eTP_Conf.Salvar,
                new Action(Salvar));
            this.IconOptions.SvgImage = CALTARIX.Resources.Packs.FolderSvgPack._050_folder;
        }

        public void Carregar()
        {
            CALTARIX.ConexaoSqlClient con = null;
            try
            {
                con = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // Directories are read through the connection returned for this repository's ID,
                // while the repository record is read through con.
                CALTARIX.ConexaoSqlClient conexaoAtiva = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(con, Repositorio_Local.ID);
                myCaminho_Completo_Base = string.Empty;

                clsRepositorio_Local objRepositorio_Local = new clsRepositorio_Local(Util.Sessao.Sessao_Atual, con);
                objRepositorio_Local.ID = Repositorio_Local.ID;

                if (objRepositorio_Local.Carregar())
                {
                    if (Diretorio_Pai != null)
                    {
                        clsDiretorio objDiretorio_Pai = new clsDiretorio(Util.Sessao.Sessao_Atual, conexaoAtiva);
                        objDiretorio_Pai.ID = Diretorio_Pai.ID;

                        // If the parent fails to load, the base stays empty.
                        if (objDiretorio_Pai.Carregar())
                            myCaminho_Completo_Base = objRepositorio_Local.Unidade_Completa + objDiretorio_Pai.Caminho_Logico;
                    }
                    else
                        myCaminho_Completo_Base = objRepositorio_Local.Unidade_Completa ?? "";
                }
                
                // Only the base is shown here; the Shown handler appends the typed name later.
                textEdit_Caminho_Completo.Text = myCaminho_Completo_Base;
            }
            finally
            {
                if (con != null)
                    if (con.Estado_Conexao == ConnectionState.Open)
                        con.Fechar();
            }
        }

        void Salvar()
        {
            // Validation runs on the full composed path, not only on the typed name.
            if (textEdit_Nova_Pasta.Text.IsNullOrWhiteSpace() ||
                !Diretorio.Possui_Formato_Valido(textEdit_Caminho_Completo.Text))
            {
                Util.Mensagem.Exibir_Aviso("O nome informado não é válido.");
                return;
            }

            try
            {
                Diretorio_Criado = Diretorio.Criar(textEdit_Caminho_Completo.Text);

                // Setting DialogResult closes the modal form; after a failure the dialog stays
                // open for another try.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
        }

    }
}
