// Written from its caller (uscManutencao_OP_Programacoes, "Unir Programações") and the business classes it drives,
// Negocios' OP_Programacao.MergeSplit.Merge and Ordem_Producao_Programacao.Juntar_Programacao: Carregar loads the
// order's programmings (clsOrdem_Producao.Programacoes; a failure is returned rather than thrown, and the caller shows
// it) and lists the pending ones, each to be checked. On Salvar the checked programmings are merged (Merge refuses
// concluded ones and those not "por saldo", Juntar_Programacao fewer than two) into one that sums their quantities,
// appointments and allocated raw materials.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Producao.OP_Programacao.MergeSplit;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan.Producao.Manutencao_OP
{
    public class frmProgramacao_Juncao : XtraForm
    {
        private readonly LabelControl labelControl_OP = new LabelControl { Location = new Point(12, 12), Name = "labelControl_OP" };
        private readonly CheckedListBox checkedListBox_Programacoes = new CheckedListBox { Location = new Point(12, 32), Size = new Size(456, 220), CheckOnClick = true, Name = "checkedListBox_Programacoes" };
        private readonly List<clsOrdem_Producao_Programacao> myProgramacoes = new List<clsOrdem_Producao_Programacao>();
        private CALTARIX.ConexaoSqlClient myConexao;

        public frmProgramacao_Juncao()
        {
            Text = "Unir Programações";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(480, 264);
            Controls.Add(labelControl_OP);
            Controls.Add(checkedListBox_Programacoes);
            FormClosed += (s, e) => myConexao?.Fechar();
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);
        }

        public Exception Carregar(clsOrdem_Producao objOrdem_Producao)
        {
            try
            {
                // Merge reads each programming's appointments and allocations through this connection on Salvar; it
                // stays open while the dialog is.
                myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                clsOrdem_Producao objOP = new clsOrdem_Producao(Util.Sessao.Sessao_Atual, myConexao) { Pkey = objOrdem_Producao.Pkey };
                objOP.Carregar();
                labelControl_OP.Text = "OP " + objOP.Numero;
                foreach (clsOrdem_Producao_Programacao objProgramacao in objOP.Programacoes)
                {
                    if (objProgramacao.Data_Conclusao != DateTime.MinValue) continue;
                    myProgramacoes.Add(objProgramacao);
                    checkedListBox_Programacoes.Items.Add(string.Format("{0} - sequência {1} - quantidade {2:N2}", objProgramacao.ID, objProgramacao.Sequencia, objProgramacao.Quantidade));
                }
                return null;
            }
            catch (Exception ex)
            {
                myConexao?.Fechar();
                myConexao = null;
                return ex;
            }
        }

        private void Salvar()
        {
            List<clsOrdem_Producao_Programacao> listMarcadas = new List<clsOrdem_Producao_Programacao>();
            foreach (int iIndice in checkedListBox_Programacoes.CheckedIndices) listMarcadas.Add(myProgramacoes[iIndice]);

            Exception objErro;
            Util.Trabalho.Iniciar(true);
            try { objErro = BriveVan.Negocios.Producao.OP_Programacao.Ordem_Producao_Programacao.Juntar_Programacao(new Merge(listMarcadas)); }
            catch (Exception ex) { objErro = ex; }
            Util.Trabalho.Descansar();
            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro, null);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
