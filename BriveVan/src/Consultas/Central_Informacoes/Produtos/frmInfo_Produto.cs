/*
 * Shows one product's code, description and unit in read-only fields and hosts a uscInfo_Produto
 * panel beneath them. The constructor keeps only the product key, so Carregar must be called after
 * construction: it opens a connection, loads the product, fills the fields, then builds the panel
 * and loads it with that same connection before closing it. The Detalhar button opens the
 * product's registration screen by that key.
 */
using CALTARIX;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using System;
using System.Windows.Forms;

namespace BriveVan.Consultas.Central_Informacoes.Produtos
{
    public partial class frmInfo_Produto : DevExpress.XtraEditors.XtraForm
    {
        private BriveVan.Objetos.clsProduto myProduto = new Objetos.clsProduto(Util.Sessao.Sessao_Atual);

        public frmInfo_Produto(Objetos.clsProduto produto)
        {
            // Only Pkey is taken from the argument; every displayed value comes from
            // myProduto.Carregar later.
            myProduto.Pkey = produto.Pkey;

            InitializeComponent();
            Inicializar_Componentes();

            simpleButton_Detalhes.Click += (s, e) 
            =>
            {
                Util.Trabalho.Iniciar(true);
                Util.Navegacao_Rapida.Abrir_Cadastro_Produto(myProduto.Pkey);
                Util.Trabalho.Descansar();
            };
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(true);
        }

        public void Carregar()
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myProduto.Conexao = objConexao;
                myProduto.Carregar();

                textEdit_Codigo.Text = myProduto.Codigo;
                textEdit_Descricao.Text = myProduto.Descricao;
                textEdit_UN.Text = myProduto.Unidade_Medida_ID;

                // The panel is loaded with the still-open connection before the finally block
                // closes it.
                uscInfo_Produto uc = new uscInfo_Produto(myProduto){ Dock = DockStyle.Fill };
                uc.Carregar(objConexao);

                xtraUserControl_Main.Controls.Add(uc);
            }
            catch(Exception ex)
            {
                // A failure at any step goes to the error handler with this form as owner; fields
                // already filled keep their values.
                caltarixErro objErro = new caltarixErro();
                objErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                // Runs on success or failure; closes only a connection that was created and is
                // still open.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
            }
        }
    }
}
