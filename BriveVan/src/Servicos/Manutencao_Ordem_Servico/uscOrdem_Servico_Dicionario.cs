/*
 * Hosts the extension-fields editor for a service order. The constructor builds the editor once
 * over a newly opened connection and fills this control with it. The order set through Novo or the
 * Ordem_Servico setter supplies the Extensao_Cadastral that Carregar reads from and Salvar writes
 * into. An order must be assigned before Carregar or Salvar, because both reach through
 * myOrdem_Servico.Cabecalho.
 */
using System;
using System.Windows.Forms;

using BriveVan.Negocios.Servicos.Ordem_Servico;

using CALTARIX;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes.CALTARIXExtensaoCadastral;

namespace BriveVan.Servicos.Manutencao_Ordem_Servico
{
    public partial class uscOrdem_Servico_Dicionario : UserControl
    {
        CALTARIXExtensaoCadastral myExtensao = new CALTARIXExtensaoCadastral();

        Ordem_Servico myOrdem_Servico;
        public Ordem_Servico Ordem_Servico { set 
            { 
                myOrdem_Servico = value; 
            } }

        public uscOrdem_Servico_Dicionario()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }


        private void Inicializar_Componentes ( ) {
            this.Dock = DockStyle.Fill;
            myExtensao.Dock = DockStyle.Fill;

            // The connection is used only while the extension initializes, and it is closed right
            // after the editor is added.
            ConexaoSqlClient xConn = new ConexaoSqlClient(Util.Logon.String_Conexao);
            myExtensao.Inicializar_Extensao_Ordem_Servico(xConn);
            this.Controls.Add(myExtensao);
            xConn.Fechar();
        }


        public void Limpar()
        {
            myExtensao.CALTARIX_Limpar();
        }

        public void Novo(Ordem_Servico ordem_servico)
        {
            myOrdem_Servico = ordem_servico;
        }


        /// <summary>
        /// Returns null on success. Any exception is rethrown as it is, not returned.
        /// </summary>
        public Exception Carregar()
        {
            try
            {
                myExtensao.CALTARIX_Carregar(myOrdem_Servico.Cabecalho.Ordem_Servico.Extensao_Cadastral);
                return null;
            }
            catch
            {
                throw;
            }
        }

        public Exception Salvar()
        {
            try
            {
                myExtensao.CALTARIX_Salvar(myOrdem_Servico.Cabecalho.Ordem_Servico.Extensao_Cadastral);
                return null;
            }
            catch
            {
                throw;
            }
        }

        public void Validar(clsRestricoes objRestricoes)
        {
        }

        /// <summary>
        /// Locking is handed to the Travar_Editores helper on uscOrdem_Servico, applied to the
        /// extension control.
        /// </summary>
        public void Travar_Para_Consulta()
        {
            uscOrdem_Servico.Travar_Editores(myExtensao);
        }
    }
}
