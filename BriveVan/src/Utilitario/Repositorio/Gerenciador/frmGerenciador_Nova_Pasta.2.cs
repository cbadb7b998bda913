/*
 * Small dialog that asks for a new folder name and creates that folder under a repository's root
 * or under a given parent folder. The caller sets Repositorio_Local and optionally Diretorio_Pai,
 * then calls Carregar to compute the base path before showing the form. As the user types, the
 * read-only field shows base plus trimmed name plus a trailing backslash, and Salvar validates and
 * creates that full path, exposing the result through Diretorio_Criado.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.IO;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos.Repositorio;
using System;
using System.Windows.Forms;

namespace BriveVan.Utilitario.Repositorio.Gerenciador
{
    public partial class frmGerenciador_Nova_Pasta : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set only after a successful create; stays null when the dialog is cancelled.
        /// </summary>
        public clsDiretorio Diretorio_Criado { get; private set; }
        public clsRepositorio_Local Repositorio_Local { private get; set; } = null;
        public clsDiretorio Diretorio_Pai { private get; set; } = null;

        private string myCaminho_Completo_Base = string.Empty;

        public frmGerenciador_Nova_Pasta()
        {
            InitializeComponent();

            this.Shown += delegate
            {
                textEdit_Nova_Pasta.SelectAll();
                // Runs again on Shown because Carregar wrote only the base path, without the
                // default name.
                Preencher_Caminho_Completo();
            };

            textEdit_Nova_Pasta.KeyDown += delegate (Object s, KeyEventArgs e)
            {
                // Enter saves directly, so the dialog can be confirmed without the toolbar button.
                if (e.KeyCode == Keys.Return)
                    Salvar();
            };

            textEdit_Nova_Pasta.TextChanged += delegate
            {
                Preencher_Caminho_Completo();
            };


            Inicializar_Componentes();
        }

        private void Preencher_Caminho_Completo()
        {

            // With base D:\Repo\Docs\ and typed " Fotos ", the field becomes D:\Repo\Docs\Fotos\.
            textEdit_Caminho_Completo.Text = myCaminho_Completo_Base + textEdit_Nova_Pasta.Text.Trim() + "\\";
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.eSalvar, Salvar);
            this.IconOptions.SvgImage = CALTARIX.Resources.Packs._456840_Folders_SVG._050_folder;
        }

        /// <summary>
        /// Repositorio_Local must be set first, since its ID is read immediately.
        /// </summary>
        public void Carregar()
        {
            ConexaoSqlClient myCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
            ConexaoSqlClient myCon_Repositorio = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(myCon, Repositorio_Local.ID);


            // Left empty if the repository or parent fails to load, so the path then starts at the
            // typed name.
            myCaminho_Completo_Base = String.Empty;
            clsRepositorio_Local objLocal = new clsRepositorio_Local(Util.Sessao.Sessao_Atual, myCon);
            objLocal.ID = Repositorio_Local.ID;

            if (objLocal.Carregar())
            {
                if (Diretorio_Pai != null)
                {
                    clsDiretorio objPai = new clsDiretorio(Util.Sessao.Sessao_Atual, myCon_Repositorio);
                    objPai.ID = Diretorio_Pai.ID;
                    if (objPai.Carregar())
                    {
                        myCaminho_Completo_Base = objLocal.Unidade_Completa + objPai.Caminho_Logico;
                    }
                }
                else
                {
                    myCaminho_Completo_Base = objLocal.Unidade_Completa ?? "";
                }

            }

            textEdit_Caminho_Completo.Text = myCaminho_Completo_Base;

        }

        private void Salvar()
        {
            // Validation runs on the composed full path, not on the name alone.
            if (textEdit_Nova_Pasta.Text.IsNullOrWhiteSpace() || (!Diretorio.Possui_Formato_Valido(textEdit_Caminho_Completo.Text)))
            {
                Util.Mensagem.Exibir_Aviso("O nome informado não é válido.");
            }
            else
            {
                try
                {
                    this.Diretorio_Criado = Diretorio.Criar(textEdit_Caminho_Completo.Text);
                    // Setting DialogResult on a modal form closes it; after an exception it stays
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
}
