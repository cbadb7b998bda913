/*
 * Keeps two product images for the product record: it reads their bytes from the database once a
 * product is set and the control has a parent, shows them in read-only zoomed picture boxes, and
 * keeps edits in memory until Gravar writes them. Editar and Remover change a slot's bytes and
 * mark it changed, so Gravar writes only the slots the user touched. Button enablement follows the
 * CRUD component's state and is refreshed on its state-change event and after every load, clear,
 * edit or remove.
 */
using System;
using System.Windows.Forms;

using CALTARIX;
using BriveVan.Componentes.CALTARIXCadastroCRUD;
using BriveVan.Componentes.CALTARIXEditor_Imagem;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan._Util;

namespace BriveVan.Cadastros.Produto
{
    public partial class uscCad_Produto_Fotos :
        DevExpress.XtraEditors.XtraUserControl,
        I_uscCad_Produto
    {
        #region Propriedades Setadas

        /// <summary>
        /// Write-only; setting it does not reload the images, so Carregar must be called
        /// afterwards.
        /// </summary>
        public clsProduto Produto
        {
            set
            {
                myProduto = value;
            }
        }

        public CALTARIXCadastroCRUD caltarixCadastroCRUD_Produto
        {
            set
            {
                // Each assignment subscribes another handler on the given component, so the
                // buttons follow its state changes.
                myCALTARIXCadastroCRUD_Produto = value;
                myCALTARIXCadastroCRUD_Produto.CALTARIX_Estado_Mudou_Depois += (s, e) =>
                {
                    Atualizar_Botoes();
                };
            }
        }

        #endregion

        #region Declarações

        // A carga é adiada até este UserControl estar hospedado em um controle pai
        private bool myCarga_Pendente;

        private BriveVan.Objetos.clsProduto myProduto;
        private BriveVan.Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD myCALTARIXCadastroCRUD_Produto;

        // Conteúdo e estado de cada imagem, para a imagem ser regravada
        // apenas se houver alteração
        private readonly clsImagem myImagem_1 = new clsImagem();
        private readonly clsImagem myImagem_2 = new clsImagem();

        /// <summary>
        /// Bytes null means the slot has no image; Alterada marks the slot for Gravar.
        /// </summary>
        private sealed class clsImagem
        {
            public byte[] Bytes;
            public bool Alterada;
        }

        #endregion

        #region Inicializações

        /// <summary>
        /// Buttons start disabled here because no CRUD component has been assigned yet.
        /// </summary>
        public uscCad_Produto_Fotos()
        {
            InitializeComponent();

            simpleButton_Editar_1.Click += (s, e) =>
                Editar(myImagem_1, pictureEdit_Imagem_1, groupControl_Imagem_1.Text);

            simpleButton_Editar_2.Click += (s, e) =>
                Editar(myImagem_2, pictureEdit_Imagem_2, groupControl_Imagem_2.Text);

            simpleButton_Remover_1.Click += (s, e) =>
                Remover(myImagem_1, pictureEdit_Imagem_1);

            simpleButton_Remover_2.Click += (s, e) =>
                Remover(myImagem_2, pictureEdit_Imagem_2);

            // A carga pode ter sido pedida antes deste controle ser hospedado
            ParentChanged += (s, e) => Carregar_Se_Pendente();

            Atualizar_Botoes();
        }

        #endregion

        #region Implementação da Interface: I_uscCad_Produto

        /// <summary>
        /// Clearing first means that if loading is deferred or fails, no images from a previous
        /// product remain shown.
        /// </summary>
        public void Carregar()
        {
            Limpar();
            myCarga_Pendente = true;
            Carregar_Se_Pendente();
        }

        /// <summary>
        /// Called from Carregar and on ParentChanged. With no parent or no product it returns and
        /// leaves the flag set, so a later ParentChanged retries. The flag is cleared before the
        /// query, so a failed load is not retried automatically.
        /// </summary>
        private void Carregar_Se_Pendente()
        {
            if (!myCarga_Pendente || Parent == null || myProduto == null)
            {
                return;
            }

            myCarga_Pendente = false;

            ConexaoSqlClient cnSql = null;
            try
            {
                cnSql = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // A separate product object on its own connection, keyed by the same Pkey, reads
                // the stored images.
                clsProduto objProduto = new clsProduto(Util.Sessao.Sessao_Atual, cnSql)
                {
                    Pkey = myProduto.Pkey
                };

                // Alterada stays false because loaded bytes already match what is stored.
                objProduto.Pegar_Imagens(out myImagem_1.Bytes, out myImagem_2.Bytes);

                Exibir(myImagem_1, pictureEdit_Imagem_1);
                Exibir(myImagem_2, pictureEdit_Imagem_2);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The connection is closed only if it is still open, including after an exception.
                if (cnSql != null
                        && cnSql.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    cnSql.Fechar();
                }
            }

            Atualizar_Botoes();
        }

        /// <summary>
        /// Also cancels any deferred load, so a later ParentChanged does not fill the cleared
        /// slots.
        /// </summary>
        public void Limpar()
        {
            myCarga_Pendente = false;

            myImagem_1.Bytes = null;
            myImagem_1.Alterada = false;

            myImagem_2.Bytes = null;
            myImagem_2.Alterada = false;

            Exibir(myImagem_1, pictureEdit_Imagem_1);
            Exibir(myImagem_2, pictureEdit_Imagem_2);

            Atualizar_Botoes();
        }

        public void Salvar()
        {
            // Este cadastro não possui campos próprios de produto para gravar;
            // as imagens são gravadas em Gravar()
        }

        public void Validar(BriveVan._Util.Seguranca.clsRestricoes objRestricoes)
        {
        }

        /// <summary>
        /// Requires Produto to be set whenever a slot is changed. A removed image is written with
        /// null bytes. If Atualizar_Imagem throws, the flags are not reset.
        /// </summary>
        public void Gravar()
        {
            if (myImagem_1.Alterada)
            {
                myProduto.Atualizar_Imagem(1, myImagem_1.Bytes);
            }

            if (myImagem_2.Alterada)
            {
                myProduto.Atualizar_Imagem(2, myImagem_2.Bytes);
            }

            // Após a gravação, o conteúdo exibido passa a ser o persistido
            myImagem_1.Alterada = false;
            myImagem_2.Alterada = false;
        }

        #endregion

        #region Private

        /// <summary>
        /// Opens the image editor on the current bytes, which may be null. If the editor returns
        /// false, the slot and its flag stay unchanged.
        /// </summary>
        private void Editar(clsImagem objImagem, DevExpress.XtraEditors.PictureEdit pictureEdit, string sTitulo)
        {
            clsEditor_Imagem_Opcoes objOpcoes
                = new clsEditor_Imagem_Opcoes { Titulo = sTitulo };

            if (!new CALTARIXFormularios()
                    .CALTARIX_Exibir_Editor_Imagem(
                        objImagem.Bytes,
                        objOpcoes,
                        out clsEditor_Imagem_Resultado objResultado))
            {
                return;
            }

            objImagem.Bytes = objResultado.Bytes;
            objImagem.Alterada = true;

            Exibir(objImagem, pictureEdit);
            Atualizar_Botoes();
        }

        /// <summary>
        /// Removal is only held in memory and flagged; the stored image changes when Gravar runs.
        /// </summary>
        private void Remover(clsImagem objImagem, DevExpress.XtraEditors.PictureEdit pictureEdit)
        {
            objImagem.Bytes = null;
            objImagem.Alterada = true;

            Exibir(objImagem, pictureEdit);
            Atualizar_Botoes();
        }

        /// <summary>
        /// The old image is detached before it is disposed, so the control never holds a disposed
        /// image. An empty array counts as no image. Only ArgumentException is caught; other errors
        /// reach the caller.
        /// </summary>
        private void Exibir(clsImagem objImagem, DevExpress.XtraEditors.PictureEdit pictureEdit)
        {
            System.Drawing.Image imgAntiga = pictureEdit.Image;

            pictureEdit.Image = null;

            if (imgAntiga != null)
            {
                imgAntiga.Dispose();
            }

            if (objImagem.Bytes == null || objImagem.Bytes.Length == 0)
            {
                return;
            }

            try
            {
                pictureEdit.Image = CALTARIXEditor_Imagem_Operacoes
                    .Carregar_Bytes(objImagem.Bytes);
            }
            catch (ArgumentException)
            {
                // Conteúdo inválido: a área fica em branco e o usuário pode
                // editar/substituir a imagem normalmente
            }
        }

        /// <summary>
        /// Remove needs bytes that are not null, so an empty array still enables it. Example: in
        /// Editando with image 1 loaded and image 2 null, both Editar buttons and Remover_1 are
        /// enabled and Remover_2 is disabled. In any other state, or with no CRUD component, all
        /// four are disabled.
        /// </summary>
        private void Atualizar_Botoes()
        {
            // Edição e remoção são permitidas na inclusão e alteração
            bool bProdutoEmEdicao
                = myCALTARIXCadastroCRUD_Produto != null
                    && (myCALTARIXCadastroCRUD_Produto.CALTARIX_Estado_Atual == BriveVan.Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eStatus_Cadastro.Novo
                        || myCALTARIXCadastroCRUD_Produto.CALTARIX_Estado_Atual == BriveVan.Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eStatus_Cadastro.Editando);

            simpleButton_Editar_1.Enabled = bProdutoEmEdicao;
            simpleButton_Editar_2.Enabled = bProdutoEmEdicao;

            simpleButton_Remover_1.Enabled
                = bProdutoEmEdicao && myImagem_1.Bytes != null;

            simpleButton_Remover_2.Enabled
                = bProdutoEmEdicao && myImagem_2.Bytes != null;
        }

        #endregion
    }
}
