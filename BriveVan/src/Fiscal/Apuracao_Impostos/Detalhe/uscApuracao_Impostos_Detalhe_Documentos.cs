// Written from its caller (frmApuracao_Impostos_Detalhe: its "Documentos" view, given Criar_Ribbon and Carregar with the
// assessment's apimp_id each time it is chosen): the documents (own and third-party invoices) that the assessment took in,
// listed as the items view lists its rows (uscApuracao_Impostos_Detalhe_Itens) by the procedure its own name gives,
// sp_uscApuracao_Impostos_Detalhe_Documentos_Carregar (@apdoc_apimp_id); "Excluir Documento" takes the focused
// document (apdoc_id) out of the assessment through Negocios.Fiscal.Impostos.Apuracao.Excluir_Documento.
using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Fiscal.Impostos;

namespace BriveVan.Fiscal.Apuracao_Impostos.Detalhe
{
    public class uscApuracao_Impostos_Detalhe_Documentos : uscApuracao_Impostos_Detalhe_Itens
    {
        protected override void Criar_Botoes(RibbonPageGroup objGrupo)
        {
            objGrupo.CALTARIX_Criar_Botao_Excluir().ItemClick += (s, e) => Excluir_Documento();
        }

        private void Excluir_Documento()
        {
            if (!Linha_Selecionada()) return;
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a exclusão do documento selecionado desta apuração?", this) == DialogResult.No) return;
            try
            {
                new Apuracao(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao).Excluir_Documento(Convert.ToInt32(Pegar_Valor_Focado("apdoc_id")));
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, this);
                return;
            }
            Carregar();
        }
    }
}
