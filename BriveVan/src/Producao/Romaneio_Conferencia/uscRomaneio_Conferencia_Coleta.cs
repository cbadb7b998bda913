// Written from its caller: frmRomaneio_Conferencia builds it for the loaded production list (Carregar), puts the cursor in
// it (CALTARIX_Focus) and, on CALTARIX_Conferiu, writes one checking record a reported item
// (clsOrdem_Producao_Alocacao_Conferencia: allocation, quantity) and reloads its pending and checked lists. The panel is
// the scan strip: the quantity to check (1 unless typed) and the product's code; Enter looks the product up by its code
// (clsProduto.Carregar_Para_Persistencia by Codigo) and its allocation in the list
// (clsOrdem_Producao_Programacao.Pegar_Alocacao_Por_Produto), and reports that allocation with the quantity. A code that
// is no product, or no product of this list, is refused with a warning.
using System;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Objetos;

namespace BriveVan.Producao.Romaneio_Conferencia
{
    public class uscRomaneio_Conferencia_Coleta : XtraUserControl
    {
        private readonly SpinEdit spinEdit_Quantidade = new SpinEdit { Name = "spinEdit_Quantidade", Dock = DockStyle.Left, Width = 160 };
        private readonly TextEdit textEdit_Codigo = new TextEdit { Name = "textEdit_Codigo", Dock = DockStyle.Fill };
        private clsOrdem_Producao_Programacao myProgramacao;

        public event EventHandler<clsItemConferidoEventArgs> CALTARIX_Conferiu;

        public uscRomaneio_Conferencia_Coleta()
        {
            Dock = DockStyle.Fill;
            Font fonte = new Font("Tahoma", 20F, FontStyle.Bold);
            spinEdit_Quantidade.Properties.Appearance.Font = fonte;
            spinEdit_Quantidade.Properties.MinValue = 0;
            spinEdit_Quantidade.Properties.MaxValue = 999999999;
            spinEdit_Quantidade.Value = 1;
            textEdit_Codigo.Properties.Appearance.Font = fonte;

            GroupControl groupControl_Leitura = new GroupControl { Text = "Quantidade e Código do Produto [Enter]", Dock = DockStyle.Fill };
            groupControl_Leitura.Controls.Add(textEdit_Codigo);
            groupControl_Leitura.Controls.Add(spinEdit_Quantidade);
            Controls.Add(groupControl_Leitura);

            textEdit_Codigo.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.Return) return;
                e.Handled = true;
                if (Conferir(textEdit_Codigo.Text.Trim(), spinEdit_Quantidade.Value))
                {
                    textEdit_Codigo.Text = string.Empty;
                    spinEdit_Quantidade.Value = 1;
                }
                CALTARIX_Focus();
            };
            spinEdit_Quantidade.KeyDown += (s, e) => { if (e.KeyCode == Keys.Return) CALTARIX_Focus(); };
        }

        public void Carregar(clsOrdem_Producao_Programacao objProgramacao)
        {
            myProgramacao = objProgramacao;
        }

        public void CALTARIX_Focus()
        {
            textEdit_Codigo.Focus();
            textEdit_Codigo.SelectAll();
        }

        private bool Conferir(string sCodigo, decimal dQuantidade)
        {
            if (myProgramacao == null || sCodigo.Length == 0) return false;
            if (dQuantidade <= 0)
            {
                Util.Mensagem.Exibir_Aviso("Informe uma quantidade maior que zero.", this);
                return false;
            }

            clsOrdem_Producao_Alocacao objAlocacao = null;
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsProduto objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao) { Codigo = sCodigo };
                if (objProduto.Carregar_Para_Persistencia(ClasseBase.eCarregar_Persistencia_Por.Codigo))
                {
                    myProgramacao.Conexao = objConexao;
                    objAlocacao = myProgramacao.Pegar_Alocacao_Por_Produto(objProduto);
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, this);
                return false;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
            }

            if (objAlocacao == null)
            {
                Util.Mensagem.Exibir_Aviso("O produto " + sCodigo + " não pertence a este romaneio.", this);
                return false;
            }

            clsItemConferidoEventArgs objArgs = new clsItemConferidoEventArgs();
            objArgs.Items.Add(new clsItemConferidoEventArgs.Item { Ordem_Producao_Alocacao = objAlocacao, Quantidade = dQuantidade });
            CALTARIX_Conferiu?.Invoke(this, objArgs);
            return true;
        }
    }
}
