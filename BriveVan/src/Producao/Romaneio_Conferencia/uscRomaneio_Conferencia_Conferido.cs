// Written from its caller: frmRomaneio_Conferencia builds it for the loaded production list, calls Carregar after every
// check and return, and on CALTARIX_Devolveu only reloads both lists, the panel having saved the return itself. The panel
// lists the allocations already checked (the pending panel's balances, uscRomaneio_Conferencia_Pendente, where the checked
// total is not zero); "Devolver" takes the focused item's checked quantity back out of the check, after a confirmation,
// as one more checking record with the quantity negative (clsOrdem_Producao_Alocacao_Conferencia, as the form writes its
// checks), and raises CALTARIX_Devolveu.
using System;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Objetos;

namespace BriveVan.Producao.Romaneio_Conferencia
{
    public class uscRomaneio_Conferencia_Conferido : XtraUserControl
    {
        private readonly uscRomaneio_Conferencia_Pendente myItens = new uscRomaneio_Conferencia_Pendente("Itens Conferidos", "Conferido");
        private readonly SimpleButton simpleButton_Devolver = new SimpleButton { Name = "simpleButton_Devolver", Text = "Devolver Item", Dock = DockStyle.Bottom, Height = 36 };

        public event EventHandler CALTARIX_Devolveu;

        public uscRomaneio_Conferencia_Conferido()
        {
            Dock = DockStyle.Fill;
            Controls.Add(myItens);
            Controls.Add(simpleButton_Devolver);
            simpleButton_Devolver.Click += (s, e) => Devolver();
        }

        public void Carregar(clsOrdem_Producao_Programacao objProgramacao)
        {
            myItens.Exibir(objProgramacao, "Conferido <> 0");
        }

        private void Devolver()
        {
            if (myItens.Grade.FocusedRowHandle < 0) return;
            string sID = Convert.ToString(myItens.Grade.GetFocusedRowCellValue("prhy_id"));
            decimal dConferido = Convert.ToDecimal(myItens.Grade.GetFocusedRowCellValue("Conferido"));
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a devolução de " + dConferido.ToString("N2") + " de " + Convert.ToString(myItens.Grade.GetFocusedRowCellValue("Codigo")) + "?", this) == DialogResult.No) return;

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                new clsOrdem_Producao_Alocacao_Conferencia(Util.Sessao.Sessao_Atual, objConexao)
                {
                    Ordem_Producao_Alocacao = new clsOrdem_Producao_Alocacao(Util.Sessao.Sessao_Atual, objConexao) { ID = sID },
                    Quantidade = -dConferido,
                    Localizacao = string.Empty,
                }.Inserir();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, this);
                return;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
            }
            CALTARIX_Devolveu?.Invoke(this, EventArgs.Empty);
        }
    }
}
