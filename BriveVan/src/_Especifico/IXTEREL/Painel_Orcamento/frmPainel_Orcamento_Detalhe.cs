// Written from its callers (frmPainel_Orcamento, when a budget is chosen in the synthetic list): the detail window of
// one sales budget, opened as an MDI child with Sebu_Pkey set and Carregar() called; no part holds it. It loads the
// budget (clsOrcamento by Pkey) and hosts the panel's purchase quotations of that budget, uscPainel_Orcamento_Cotacoes
// with its Orcamento set, which lists, generates, starts, answers and closes them; the panel's "Fechar" closes it.
using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Objetos;

namespace BriveVan._Especifico.IXTEREL.Painel_Orcamento
{
    public class frmPainel_Orcamento_Detalhe : RibbonForm
    {
        private readonly RibbonControl ribbon_Principal = new RibbonControl { Name = "ribbon_Principal" };
        private readonly RibbonPage ribbonPage_Principal = new RibbonPage { Name = "ribbonPage_Principal", Text = "Principal" };
        private readonly uscPainel_Orcamento_Cotacoes myPainel_Orcamento_Cotacoes = new uscPainel_Orcamento_Cotacoes { Dock = DockStyle.Fill };

        public string Sebu_Pkey { get; set; } = string.Empty;

        public frmPainel_Orcamento_Detalhe()
        {
            Name = "frmPainel_Orcamento_Detalhe";
            Text = "Orçamento";
            Width = 1000;
            Height = 600;
            ribbon_Principal.Pages.Add(ribbonPage_Principal);
            Ribbon = ribbon_Principal;
            Controls.Add(myPainel_Orcamento_Cotacoes);
            Controls.Add(ribbon_Principal);
        }

        /// <summary>Loads the budget of Sebu_Pkey and its purchase quotations.</summary>
        public void Carregar()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                clsOrcamento objOrcamento = new clsOrcamento(Util.Sessao.Sessao_Atual, objConexao) { Pkey = Sebu_Pkey };
                if (objOrcamento.Carregar())
                {
                    Text = "Orçamento " + objOrcamento.Numero;
                    myPainel_Orcamento_Cotacoes.Orcamento = objOrcamento;
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
            }
            myPainel_Orcamento_Cotacoes.Criar_Ribbon(ribbonPage_Principal);
            myPainel_Orcamento_Cotacoes.Carregar();
        }
    }
}
