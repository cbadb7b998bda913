/*
 * Lets the user move a contract to another client, picked in the client filter. Confirmar checks
 * the choice, counts the contract's contacts, asks for confirmation showing that count, then asks
 * the business layer to change the client. The form closes with DialogResult.OK only when that
 * call reports no error.
 */
using CALTARIX.Resources.Idiomas;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios._Especifico.CALTARIX_Sistemas;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using System;
using CALTARIX;
using BriveVan;

namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Contratos.Detalhe
{
    public partial class frmCALTARIX_Alterar_Cliente : XtraForm
    {
        /// <summary>
        /// Contract whose client is changed; passed to both business calls.
        /// </summary>
        private string myContrato_ID;
        private string myCliente_Atual;
    

        public frmCALTARIX_Alterar_Cliente(string sContrato_ID, string sCliente_Atual)
        {
            InitializeComponent();
            myContrato_ID = sContrato_ID;
            myCliente_Atual = sCliente_Atual;

            // Wires the Salvar button to Confirmar.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Confirmar, false);

            labelControl_Atual.Text = "Cliente atual: " + sCliente_Atual;
        }


        private void Confirmar()
        {
            
            if (caltarixFiltro_Cliente.CALTARIX_Cliente == null)
            {
                Util.Mensagem.Exibir_Aviso("Escolha o novo cliente.");
                return;
            }

            string xClienteNovo = caltarixFiltro_Cliente.CALTARIX_Cliente.ID;

            Cadastro_Contrato xBLL = new Cadastro_Contrato(Util.Sessao.Sessao_Atual);
            ConexaoSqlClient xConexao = null;
            Exception xResult = null;
            try
            {
                xConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                xBLL.Conexao = xConexao;

               

                // The count is read before asking, so the message can say how many contacts move
                // with the contract.
                int xQtdContatos = xBLL.Pegar_Quantidade_Contatos(myContrato_ID);

                

                // Answering No returns from inside try, so the finally block still runs and closes
                // the connection.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao($"O contrato de {myCliente_Atual} passa para {caltarixFiltro_Cliente.CALTARIX_Cliente.Fantasia}, e {xQtdContatos} contato(s) vão junto, com o acesso ao portal e as tarefas. Confirma?") == System.Windows.Forms.DialogResult.No)
                    return;

                Util.Trabalho.Iniciar(true);
                // Alterar_Cliente reports failure by returning an Exception; thrown errors are
                // caught below into the same variable, so both reach one error path.
                xResult = xBLL.Alterar_Cliente(myContrato_ID, xClienteNovo);
            }
            catch (Exception e)
            {
                xResult = e;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (xConexao != null && xConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    xConexao.Fechar();
                xBLL.Conexao = null;
            }

            if (xResult != null)
            {
                Util.Erros.Processar_Erro(xResult);
                return;
            }

            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }
    }
}
