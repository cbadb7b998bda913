/*
 * Opens a child form of the main MDI window, chosen by a shortcut tag string. Abrir_Atalho
 * upper-cases the tag and walks an if/else-if chain over the constants below, and the first equal
 * constant decides which dotted path and form name go to Util.Abrir_Formulario_Filho.
 * Util.Trabalho.Iniciar is called before the work, and Util.Trabalho.Descansar is called on both
 * the success and the error path. Exceptions go to Util.Erros.Processar_Erro and are not rethrown,
 * so callers never see a failure.
 */
using CALTARIX;
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace BriveVan
{
    /// <summary>
    /// Static and stateless: it holds only constants, so calls from several places cannot interfere
    /// through shared fields.
    /// </summary>
    public static class mdiPrincipal_Ribbon_barSubItem_Atalhos
    {
        #region Constantes

        /// <summary>
        /// There are 24 tags, each written in uppercase and each used by exactly one branch. Adding
        /// a shortcut needs both a new constant and a new branch, and a duplicated value would
        /// leave its later branch unreachable.
        /// </summary>
        const string cntTAG_Menu_Produtos = "C714EDE8-4463-4E3F-BFCD-2C5215427267";
        const string cntTAG_Menu_Clientes = "F672E0FC-CC22-4B28-865A-A928DF9E86E2";
        const string cntTAG_Menu_Fornecedores = "BF4B1C85-5671-4697-8242-0AE4FF4147C7";
        const string cntTAG_Menu_Transportadoras = "30A45DCD-267C-4FC1-9CCC-CBDBD3933250";
        const string cntTAG_Menu_Funcionarios = "8AD5564F-B30C-4D7B-97F7-3037953E8888";
        const string cntTAG_Menu_Vendedores = "51471F8A-6B04-4FB3-8368-0812075644A8";
        const string cntTAG_Menu_Faturamento = "C215BBF9-0737-4ECF-A48E-E5A6084ECAF0";
        const string cntTAG_Menu_Manutencao_Nota_Propria = "DBC3BA8E-4B12-47DE-BD42-337CAA401CFE";
        const string cntTAG_Menu_Faturamento_Vales = "2D8C12F9-4FB5-4C08-BE46-765692B26998";
        const string cntTAG_Menu_Cotacao_Online = "E8929EB6-9FEF-4728-B97D-85E28BF4322B";
        const string cntTAG_Menu_Pedido_Compra = "FF7F4DB9-B1CD-4B5C-AB05-F6DB00FE12F6";
        const string cntTAG_Menu_Requisicao_Compra = "34DCF3E7-3BFD-4E26-AC0F-7A0A825D82B4";
        const string cntTAG_Menu_Kardex = "6771AC03-3486-43A2-977B-43485E66CCCC";
        const string cntTAG_Menu_Nota_Terceiros = "76ACCA6C-2505-4B00-9A62-4D710920DFB3";
        const string cntTAG_Menu_Inventario_Contagem = "F4FEC575-3EEC-4E54-9C03-0B72D9C9BAEC";
        const string cntTAG_Menu_Inventario_Apuracao = "8E7A34FF-392C-451F-8786-557FF6387E05";
        const string cntTAG_Menu_Vendas_Fluxo = "533210B1-C91B-4030-99D0-5954CFC3D60C";
        const string cntTAG_Menu_Vendas_Liberacao = "AB94E420-DC40-4AD9-A82B-992199CE986E";
        const string cntTAG_Menu_Servicos_Manutencao = "FC97F653-E289-497D-A667-1A8C41C39D8E";
        const string cntTAG_Menu_Producao_Manutencao = "9EDBAD67-85DD-45A2-B2BB-AC03EFA56EDA";
        const string cntTAG_Menu_Producao_Ficha = "34E2C4F3-5C01-47F6-A1B4-BE6BDA578CA6";
        const string cntTAG_Menu_Financeiro_Manutencao = "8A553568-2A2D-4E07-B3E2-BAAEB2CCFE71";
        const string cntTAG_Menu_Financeiro_Extrato_Bancario = "91A12119-BA66-4DD4-A22C-A361FF69B26D";
        const string cntTAG_Menu_Financeiro_Fluxo_Caixa = "16B0700E-A839-4E2E-8B45-E906D08FCE39";
        #endregion

        //----------------------------------------------------------
        internal static void Abrir_Atalho(mdiPrincipal mdiPrincipal, string tag)
        {
            // Iniciar runs outside the try, and the try and the catch each call Descansar once, so
            // every path that reaches the try pairs the two calls.
            Util.Trabalho.Iniciar(true);
            // Upper-casing lets a lowercase tag such as "c714ede8-4463-4e3f-bfcd-2c5215427267"
            // match the Produtos constant. A tag wrapped in braces or padded with spaces still
            // matches nothing.
            tag = tag.ToUpper();
            try
            {
                #region Cadastros
                // The chain stops at the first match. A tag that matches nothing opens no form and
                // shows no message, and execution falls through to Descansar.
                if (tag == cntTAG_Menu_Clientes)
                {
                    // Every branch passes the main window, a dotted path, a form name and true;
                    // only the path and name change from branch to branch.
                    Util.Abrir_Formulario_Filho(mdiPrincipal, "Cadastros.Vendas.Manutencao_Clientes",
                        "frmManutencao_Clientes", true);
                }
                else if (tag == cntTAG_Menu_Produtos)
                {
                    Util.Abrir_Formulario_Filho(mdiPrincipal, "Cadastros.Materiais.Manutencao_Produtos",
                        "frmManutencao_Produtos", true);
                }
                else if (tag == cntTAG_Menu_Fornecedores)
                {
                    Util.Abrir_Formulario_Filho(mdiPrincipal, "Cadastros.Compras.Manutencao_Fornecedores",
                            "frmManutencao_Fornecedores", true);
                }
                else if (tag == cntTAG_Menu_Transportadoras)
                {
                    // This path has two segments where most others have three, so paths cannot be
                    // built from a fixed pattern.
                    Util.Abrir_Formulario_Filho(mdiPrincipal, "Cadastros.Transportadora",
                            "frmManutencao_Transportadoras", true);
                }
                else if (tag == cntTAG_Menu_Funcionarios)
                {
                    Util.Abrir_Formulario_Filho(mdiPrincipal, "Cadastros.CRM.Manutencao_Funcionarios",
                            "frmManutencao_Funcionarios", true);
                }
                else if (tag == cntTAG_Menu_Vendedores)
                {
                    Util.Abrir_Formulario_Filho(mdiPrincipal, "Cadastros.Vendas.Vendedores",
                            "frmManutencao_Vendedores", true);
                }
                #endregion Cadastros


                #region Faturamento
                else if (tag == cntTAG_Menu_Faturamento)
                {
                    // The #region lines between branches are ignored by the compiler, so the
                    // else-if chain carries on unbroken across them.
                    Util.Abrir_Formulario_Filho(mdiPrincipal, "Faturamento.Manutencao_Faturamento",
                        "frmManutencao_Faturamento", true);
                }
                else if (tag == cntTAG_Menu_Manutencao_Nota_Propria)
                {
                    Util.Abrir_Formulario_Filho(mdiPrincipal, "Faturamento.Manutencao_Notas",
                        "frmManutencao_Nota_Propria", true);
                }
                else if (tag == cntTAG_Menu_Faturamento_Vales)
                {
                    Util.Abrir_Formulario_Filho(mdiPrincipal, "Faturamento.Vale",
                        "frmManutencao_Vales", true);
                }
                #endregion Faturamento


                #region Compras
                else if (tag == cntTAG_Menu_Cotacao_Online)
                {
                    Util.Abrir_Formulario_Filho(mdiPrincipal, "Compras.Cotacao_Online",
                        "frmManutencao_Cotacao_Online", true);
                }
                else if (tag == cntTAG_Menu_Pedido_Compra)
                {
                    Util.Abrir_Formulario_Filho(mdiPrincipal, "Compras.Manutencao_Pedido_Compra",
                        "frmManutencao_Pedido_Compra", true);
                }
                else if (tag == cntTAG_Menu_Requisicao_Compra)
                {
                    Util.Abrir_Formulario_Filho(mdiPrincipal, "Compras.Manutencao_Requisicao_Compra",
                        "frmManutencao_Requisicao_Compra", true);
                }
                #endregion Compras


                #region Estoque
                else if (tag == cntTAG_Menu_Kardex)
                {
                    Util.Abrir_Formulario_Filho(mdiPrincipal, "Estoque.Kardex",
                        "frmManutencao_Kardex", true);
                }
                else if (tag == cntTAG_Menu_Nota_Terceiros)
                {
                    // This branch sits in the Estoque region but uses a path under Fiscal. The
                    // regions group the menu, not the paths.
                    Util.Abrir_Formulario_Filho(mdiPrincipal, "Fiscal.Manutencao_Nota_Terceiros",
                        "frmManutencao_Nota_Terceiros", true);
                }
                else if (tag == cntTAG_Menu_Inventario_Contagem)
                {
                    // Counting and the following tallying branch share the
                    // Estoque.Manutencao_Inventario prefix and differ only in the last segment and
                    // the form name.
                    Util.Abrir_Formulario_Filho(mdiPrincipal, "Estoque.Manutencao_Inventario.Contagem",
                        "frmManutencao_Contagem", true);
                }
                else if (tag == cntTAG_Menu_Inventario_Apuracao)
                {
                    Util.Abrir_Formulario_Filho(mdiPrincipal, "Estoque.Manutencao_Inventario.Apurado",
                        "frmManutencao_Inventario_Ap", true);
                }
                #endregion Estoque


                #region Vendas
                else if (tag == cntTAG_Menu_Vendas_Fluxo)
                {
                    Util.Abrir_Formulario_Filho(mdiPrincipal, "Vendas.Fluxo_Vendas", 
                        "frmFluxo_Vendas", true);
                }
                else if (tag == cntTAG_Menu_Vendas_Liberacao)
                {
                    // Listed under Vendas, yet the path and form belong to Faturamento, following
                    // the same rule as the Nota_Terceiros branch.
                    Util.Abrir_Formulario_Filho(mdiPrincipal, "Faturamento.Manutencao_Liberacao_Por_Carteira",
                        "frmManutencao_Liberacoes", true);
                }
                #endregion Vendas


                #region Servicos
                else if (tag == cntTAG_Menu_Servicos_Manutencao)
                {
                    // The service-order branch is the only entry in its region.
                    Util.Abrir_Formulario_Filho(mdiPrincipal, "Servicos.Manutencao_Ordem_Servico", 
                        "frmManutencao_Ordem_Servico", true);
                }
                #endregion Servicos
                #region Producao
                else if (tag == cntTAG_Menu_Producao_Manutencao)
                {
                    Util.Abrir_Formulario_Filho(mdiPrincipal, "Producao.Manutencao_OP", 
                        "frmManutencao_OP", true);
                }
                else if (tag == cntTAG_Menu_Producao_Ficha)
                {
                    Util.Abrir_Formulario_Filho(mdiPrincipal, "Producao.Ficha_Tecnica", 
                        "frmManutencao_Fichas_Tecnicas", true);
                }
                #endregion Producao


                #region Financeiro
                else if (tag == cntTAG_Menu_Financeiro_Manutencao)
                {
                    // Each of the three financial branches uses its own path under Financeiro.
                    Util.Abrir_Formulario_Filho(mdiPrincipal, "Financeiro.Manutencao_Titulos", 
                        "frmManutencao_Titulos", true);
                }
                else if (tag == cntTAG_Menu_Financeiro_Extrato_Bancario)
                {
                    Util.Abrir_Formulario_Filho(mdiPrincipal, "Financeiro.Extrato_Bancario", 
                        "frmManutencao_Extrato_Bancario", true);
                }
                else if (tag == cntTAG_Menu_Financeiro_Fluxo_Caixa)
                {
                    Util.Abrir_Formulario_Filho(mdiPrincipal, "Financeiro.Fluxo_Caixa", 
                        "frmManutencao_Fluxo_Caixa", true);
                }
                #endregion financeiro
                // This call is reached both after a form opens and after an unmatched tag.
                Util.Trabalho.Descansar();
            }
            catch (Exception ex)
            {
                // Descansar runs before error handling so the finishing call still happens on
                // failure.
                Util.Trabalho.Descansar();
                // The cast chooses the Processar_Erro overload whose second parameter is a Control
                // and passes it no control; the exception stops here.
                Util.Erros.Processar_Erro(ex, (Control)null);
            }
        }
    }
}
