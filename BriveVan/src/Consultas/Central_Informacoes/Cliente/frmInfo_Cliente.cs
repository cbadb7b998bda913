using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Consultas.Central_Informacoes.Cliente
{
    /// <summary>
    /// Customer information center as a dialog (Util.Navegacao_Rapida.Abrir_Central_Informacoes_Cliente with ShowModal):
    /// the same body as frmInfo_Cliente_Ribbon, for the customer given to the constructor.
    /// </summary>
    public partial class frmInfo_Cliente : XtraForm
    {
        private BriveVan.Objetos.clsCliente myCliente = new Objetos.clsCliente(Util.Sessao.Sessao_Atual);

        /// <summary>True when the center is opened from a document of the customer (the portfolio restriction allows it then).</summary>
        public bool Aberta_Pelo_Documento { get; set; }

        public frmInfo_Cliente(BriveVan.Objetos.clsCliente cliente)
        {
            // Only the ID is copied; the remaining fields are filled by Carregar from the database.
            this.myCliente.ID = cliente.ID;

            InitializeComponent();

            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(true);
        }

        public void Carregar()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                this.myCliente.Conexao = objConexao;
                this.myCliente.Carregar();

                this.Text = "CLIENTE: " + this.myCliente.Codigo;

                // A customer outside the user's portfolio leaves the view empty (the warning is shown by the check).
                if (uscInfo_Cliente.CALTARIX_Acesso_Permitido(this.myCliente, this, this.Aberta_Pelo_Documento))
                {
                    uscInfo_Cliente _uscInfo_Cliente = new uscInfo_Cliente(this.myCliente);
                    _uscInfo_Cliente.Dock = DockStyle.Fill;
                    _uscInfo_Cliente.Carregar(objConexao);
                    this.xtraUserControl_Main.Controls.Add(_uscInfo_Cliente);
                }
            }
            catch (Exception erro)
            {
                BriveVan.Componentes.CALTARIXErro.caltarixErro myErro = new Componentes.CALTARIXErro.caltarixErro();
                myErro.CALTARIX_Processar_Erro(erro, this);
            }
            finally
            {
                if (objConexao != null)
                    if (objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }
    }
}
