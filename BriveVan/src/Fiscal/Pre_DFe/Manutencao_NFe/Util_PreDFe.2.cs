/*
 * Turns a pre-received electronic invoice into a saved third-party invoice and completes its
 * receipt, driving the busy indicator, an entry dialog and error reporting around the business
 * objects. The validator is loaded by ID first; its pre-generation event is then hooked so the
 * user can confirm the entry date, time and warehouse before the fiscal document is generated. The
 * generated invoice is reloaded as a business object and goes through apportioning, tax
 * adjustment, costing, saving, post-save flow, stock receipt and price update in that order. Every
 * exit path releases the busy indicator, and each failure goes to the shared error handler.
 */
using BriveVan.Objetos;
using System;
using System.Windows.Forms;

using Util;

namespace BriveVan.Fiscal.Pre_DFe.Manutencao_NFe
{
    static class Util_PreDFe
    {
        #region Métodos
        /// <summary>
        /// Receives the record identified by sPdnfe_id; sLOG_Fonte_Alteracao is passed on to the
        /// price and cost update, and Atualizar_Grid is invoked only after every step has
        /// succeeded.
        /// </summary>
        internal static void Receber(string sPdnfe_id, string sLOG_Fonte_Alteracao, Action Atualizar_Grid)
        {
            Trabalho.Iniciar(true);

            BriveVan.Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Validador oPre_DFe_NFe_Validador = new BriveVan.Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Validador();

            // Loading must succeed before the event is wired, since generation below relies on the
            // loaded data.
            Exception oExcecao_Processamento = oPre_DFe_NFe_Validador.Carregar_Por_ID(sPdnfe_id);
            if (oExcecao_Processamento != null)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(oExcecao_Processamento);
                return;
            }

            // The handler runs inside Gerar_Documento_Fiscal, so the dialog opens while generation
            // is in progress and its answers are written back into the same event arguments.
            oPre_DFe_NFe_Validador.Gerar_Documento_Fiscal_Antes += new EventHandler<BriveVan.Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Validador.Gerar_Documento_Fiscal_EventArgs>(delegate(object s, BriveVan.Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Validador.Gerar_Documento_Fiscal_EventArgs evtArgs)
            {
                frmPre_NFe_Entrada form = new frmPre_NFe_Entrada();
                form.Data_Entrada = evtArgs.Data_Entrada;
                form.Hora_Entrada = evtArgs.Hora_Entrada;
                form.Almoxarifado = evtArgs.Almoxarifado;

                // The busy indicator is released before the modal dialog so the user can interact
                // with it.
                Trabalho.Descansar();

                if (form.ShowDialog() != DialogResult.OK)
                {
                    // Any result other than OK marks the event as cancelled and leaves the
                    // arguments unchanged.
                    evtArgs.Cancelado = true;
                    return;
                }

                evtArgs.Data_Entrada = form.Data_Entrada;
                evtArgs.Hora_Entrada = form.Hora_Entrada;
                evtArgs.Almoxarifado = form.Almoxarifado;
            });

            clsNota_Fiscal_Terceiros oNota_Fiscal_Terceiros;
            oExcecao_Processamento = oPre_DFe_NFe_Validador.Gerar_Documento_Fiscal(out oNota_Fiscal_Terceiros);
            if (oExcecao_Processamento == null)
            {
                BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Nota_Fiscal_Terceiros oNota_Fiscal_Terceiros_Documentado = new BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Nota_Fiscal_Terceiros();

                // The invoice returned by generation is reloaded by its ID into the business
                // object that offers the apportioning, tax and save operations.
                oExcecao_Processamento = oNota_Fiscal_Terceiros_Documentado.Carregar_Por_ID(oNota_Fiscal_Terceiros.ID);
                if (oExcecao_Processamento != null)
                {
                    Trabalho.Descansar();
                    Erros.Processar_Erro(oExcecao_Processamento);
                    return;
                }

                CALTARIX.ConexaoSqlClient oCon_Sql = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                string sLancar_Impostos_Contabeis = clsParametro.Pegar(oCon_Sql, "ERP_DFE_NOT_IMP_RATEIO_XML", "").Valor.ToString();

                // Only the parameter value "1" enables apportioning; any other value skips this
                // block.
                if (sLancar_Impostos_Contabeis == "1")
                {
                    // Each amount is apportioned only when positive, so zero or negative header
                    // totals are left alone.
                    if (oNota_Fiscal_Terceiros_Documentado.Nota_Fiscal.Frete > 0)
                        oNota_Fiscal_Terceiros_Documentado.Ratear_Frete(oNota_Fiscal_Terceiros_Documentado.Nota_Fiscal.Frete);

                    if (oNota_Fiscal_Terceiros_Documentado.Nota_Fiscal.Seguro > 0)
                        oNota_Fiscal_Terceiros_Documentado.Ratear_Seguro(oNota_Fiscal_Terceiros_Documentado.Nota_Fiscal.Seguro);

                    if (oNota_Fiscal_Terceiros_Documentado.Nota_Fiscal.Despesas_Acessorias > 0)
                        oNota_Fiscal_Terceiros_Documentado.Ratear_Despesas_Acessorias(oNota_Fiscal_Terceiros_Documentado.Nota_Fiscal.Despesas_Acessorias);

                    if (oNota_Fiscal_Terceiros_Documentado.Nota_Fiscal.Desconto > 0)
                        oNota_Fiscal_Terceiros_Documentado.Ratear_Desconto(oNota_Fiscal_Terceiros_Documentado.Nota_Fiscal.Desconto);
                }

                // A note already marked as SPED-validated keeps its CST and credited IPI, ICMS,
                // PIS and COFINS values.
                if (!oNota_Fiscal_Terceiros_Documentado.Nota_Fiscal.SPED_Fiscal_Validado)
                {
                    oNota_Fiscal_Terceiros_Documentado.Ajustar_CST();
                    oNota_Fiscal_Terceiros_Documentado.Apurar_IPI_Creditado();
                    oNota_Fiscal_Terceiros_Documentado.Apurar_ICMS_Creditado();
                    oNota_Fiscal_Terceiros_Documentado.Apurar_PIS_Creditado();
                    oNota_Fiscal_Terceiros_Documentado.Apurar_COFINS_Creditado();
                }

                // Cost is computed after the apportioning and credit steps and before saving.
                oNota_Fiscal_Terceiros_Documentado.Apurar_Custo();

                oExcecao_Processamento = oNota_Fiscal_Terceiros_Documentado.Salvar();
                if (oExcecao_Processamento != null)
                {
                    Trabalho.Descansar();
                    Erros.Processar_Erro(oExcecao_Processamento);
                    return;
                }
                
                oExcecao_Processamento = oNota_Fiscal_Terceiros_Documentado.Executar_Interceptacao_Fluxo_Apos();
                if (oExcecao_Processamento != null)
                {
                    Trabalho.Descansar();
                    Erros.Processar_Erro(oExcecao_Processamento);
                    return;
                }

                // The receipt uses the current session, the connection opened above and the
                // invoice object returned by generation.
                BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Nota_Fiscal_Terceiros_Recebimento oNota_Fiscal_Terceiros_Recebimento = new BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Nota_Fiscal_Terceiros_Recebimento(Sessao.Sessao_Atual, oCon_Sql, oNota_Fiscal_Terceiros);

                oExcecao_Processamento = oNota_Fiscal_Terceiros_Recebimento.Receber();

                // The connection is closed before the receipt result is checked, so it closes
                // whether Receber failed or not.
                oCon_Sql.Fechar();

                if (oExcecao_Processamento != null)
                {
                    Trabalho.Descansar();
                    Erros.Processar_Erro(oExcecao_Processamento);
                    return;
                }

                // The change source is tagged with the note number, e.g. number 1520 gives "NF
                // 1520".
                oExcecao_Processamento = oNota_Fiscal_Terceiros_Documentado.Atualizar_Precos_e_Custos(sLOG_Fonte_Alteracao, "NF "+ oNota_Fiscal_Terceiros.Numero);

                if (oExcecao_Processamento != null)
                {
                    Trabalho.Descansar();
                    Erros.Processar_Erro(oExcecao_Processamento);
                    return;
                }

                // Baixa os títulos criados no lançamento da nota.
                if(Logon.Empresa.ID_Customizacao == "FENVETOR_CAMBUI")
                {
                    // Only companies with this customization ID write off the titles created when
                    // the note was posted.
                    oExcecao_Processamento = BriveVan._Especifico.FENVETOR.UtilFenvetor.Baixar_Titulos_Previsao_PC(oNota_Fiscal_Terceiros);
                    if (oExcecao_Processamento != null)
                    {
                        Trabalho.Descansar();
                        Erros.Processar_Erro(oExcecao_Processamento);
                        return;
                    }
                }

                // The grid is refreshed only after all steps succeed, before the success message
                // is shown.
                Atualizar_Grid(); 

                Trabalho.Descansar();
                Mensagem.Exibir_Informacao("Entrada processada com sucesso.");
            }
            else if (oExcecao_Processamento is CALTARIX.Exceptions.CanceladoPeloUsuario_Exception)
            {
                Trabalho.Descansar();
            }
            else if (oExcecao_Processamento is CALTARIX.Exceptions.MensagemInformativa_Exception)
            {
                Trabalho.Descansar();
                Mensagem.Exibir_Aviso(oExcecao_Processamento.Message);
            }
            else
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(oExcecao_Processamento);
            }
        }
        #endregion
    }
}
