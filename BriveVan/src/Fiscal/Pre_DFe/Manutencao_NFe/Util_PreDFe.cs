/*
 * Turns a stored pre-note of an electronic invoice into a received third-party invoice, and a
 * database parameter chooses between two paths. Receber loads the pre-note through a validator and
 * attaches a dialog where the user confirms entry date, time and warehouse. It then either hands
 * the work to the entry engine (Receber_Pelo_Motor), or generates, apportions, taxes, costs, saves
 * and receives the invoice itself. Decidir_Custo_Preco lets the user settle cost and price per
 * item on the engine path. Failures come back as returned Exception values, and the branches call
 * Util.Trabalho.Descansar before showing a message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CALTARIX.Exceptions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Fiscal.Entrada_Documentos;
using BriveVan.Negocios.Comum.Produto;
using BriveVan.Negocios.DFe.Pre_DFe;
using BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros;
using BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor;
using BriveVan.Objetos;

namespace BriveVan.Fiscal.Pre_DFe.Manutencao_NFe
{
    internal static class Util_PreDFe
    {
        /// <summary>
        /// sPdnfe_id is the pre-note key as text, and sLOG_Fonte_Alteracao is passed on as the
        /// source when prices and costs are updated. Atualizar_Grid is invoked only after a
        /// successful entry, so the caller can refresh its list.
        /// </summary>
        internal static void Receber(string sPdnfe_id, string sLOG_Fonte_Alteracao,
            System.Action Atualizar_Grid)
        {
            // Starts the busy indicator, which the failure and success branches below end with
            // Descansar before any message appears.
            Util.Trabalho.Iniciar();

            Pre_DFe_NFe_Validador objPre_DFe_NFe_Validador = new Pre_DFe_NFe_Validador();

            Exception ex = objPre_DFe_NFe_Validador.Carregar_Por_ID(sPdnfe_id);
            if (ex != null)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
                return;
            }

            // Attached before either path starts generating, so the user can edit the proposed
            // date, time and warehouse when the validator raises the event; the values written
            // back into evtArgs are what the validator continues with.
            objPre_DFe_NFe_Validador.Gerar_Documento_Fiscal_Antes += (s, evtArgs) =>
            {
                frmPre_NFe_Entrada objfrmPre_NFe_Entrada = new frmPre_NFe_Entrada();
                objfrmPre_NFe_Entrada.Data_Entrada = evtArgs.Data_Entrada;
                objfrmPre_NFe_Entrada.Hora_Entrada = evtArgs.Hora_Entrada;
                objfrmPre_NFe_Entrada.Almoxarifado = evtArgs.Almoxarifado;
                // The busy indicator is ended before the modal dialog so the user is not shown a
                // working state while typing.
                Util.Trabalho.Descansar();
                if (objfrmPre_NFe_Entrada.ShowDialog() != DialogResult.OK)
                {
                    // Cancelado signals the validator to stop, and the dialog's values are not
                    // copied back.
                    evtArgs.Cancelado = true;
                    return;
                }
                evtArgs.Data_Entrada = objfrmPre_NFe_Entrada.Data_Entrada;
                evtArgs.Hora_Entrada = objfrmPre_NFe_Entrada.Hora_Entrada;
                evtArgs.Almoxarifado = objfrmPre_NFe_Entrada.Almoxarifado;
            };

            // When ERP_PRE_NFE_MOTOR_ENTRADA is enabled, the engine does the whole entry and this
            // method returns, so the steps below run only when it is off.
            if (Pre_Nota_Pelo_Motor())
            {
                ex = Receber_Pelo_Motor(objPre_DFe_NFe_Validador, sPdnfe_id, Atualizar_Grid);
                if (ex != null)
                {
                    Exibir_Falha(ex);
                }
                return;
            }

            clsNota_Fiscal_Terceiros objNota_Fiscal_Terceiros;

            ex = objPre_DFe_NFe_Validador.Gerar_Documento_Fiscal(out objNota_Fiscal_Terceiros);
            if (ex == null)
            {
                BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Nota_Fiscal_Terceiros objNota_Fiscal_Terceiros_Salvar = new BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Nota_Fiscal_Terceiros();

                // Reloads the generated invoice by its ID into a separate business object, which
                // carries the apportionment, tax, cost and save operations used below.
                ex = objNota_Fiscal_Terceiros_Salvar.Carregar_Por_ID(objNota_Fiscal_Terceiros.ID);
                if (ex != null)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(ex);
                    return;
                }

                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // When ERP_DFE_NOT_IMP_RATEIO_XML is "1", each positive header amount (freight,
                // insurance, accessory expenses, discount) is spread over the items; zero or
                // negative amounts are skipped.
                clsParametro objParametro = clsParametro.Pegar(objConexao, "ERP_DFE_NOT_IMP_RATEIO_XML");
                if (objParametro.Valor.ToString() == "1")
                {
                    if (objNota_Fiscal_Terceiros_Salvar.Nota_Fiscal.Frete > 0)
                    {
                        objNota_Fiscal_Terceiros_Salvar.Ratear_Frete(objNota_Fiscal_Terceiros_Salvar.Nota_Fiscal.Frete);
                    }
                    if (objNota_Fiscal_Terceiros_Salvar.Nota_Fiscal.Seguro > 0)
                    {
                        objNota_Fiscal_Terceiros_Salvar.Ratear_Seguro(objNota_Fiscal_Terceiros_Salvar.Nota_Fiscal.Seguro);
                    }
                    if (objNota_Fiscal_Terceiros_Salvar.Nota_Fiscal.Despesas_Acessorias > 0)
                    {
                        objNota_Fiscal_Terceiros_Salvar.Ratear_Despesas_Acessorias(objNota_Fiscal_Terceiros_Salvar.Nota_Fiscal.Despesas_Acessorias);
                    }
                    if (objNota_Fiscal_Terceiros_Salvar.Nota_Fiscal.Desconto > 0)
                    {
                        objNota_Fiscal_Terceiros_Salvar.Ratear_Desconto(objNota_Fiscal_Terceiros_Salvar.Nota_Fiscal.Desconto);
                    }
                }

                // The CST adjustment and the IPI, ICMS, PIS and COFINS credits are recomputed only
                // while the invoice is not flagged as SPED-validated.
                if (!objNota_Fiscal_Terceiros_Salvar.Nota_Fiscal.SPED_Fiscal_Validado)
                {
                    objNota_Fiscal_Terceiros_Salvar.Ajustar_CST();
                    objNota_Fiscal_Terceiros_Salvar.Apurar_IPI_Creditado();
                    objNota_Fiscal_Terceiros_Salvar.Apurar_ICMS_Creditado();
                    objNota_Fiscal_Terceiros_Salvar.Apurar_PIS_Creditado();
                    objNota_Fiscal_Terceiros_Salvar.Apurar_COFINS_Creditado();
                }

                // Runs on the object after the apportionment and credit steps have changed it.
                objNota_Fiscal_Terceiros_Salvar.Apurar_Custo();

                // The invoice is saved before the post-save flow hook and the receipt run, and any
                // failure stops the sequence there.
                ex = objNota_Fiscal_Terceiros_Salvar.Salvar();
                if (ex != null)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(ex);
                    return;
                }

                ex = objNota_Fiscal_Terceiros_Salvar.Executar_Interceptacao_Fluxo_Apos();
                if (ex != null)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(ex);
                    return;
                }                

                // Receipt works on the invoice returned by the validator, not the reloaded copy,
                // and reuses the connection opened for the parameter lookup; the connection is
                // closed before the result is checked, so both outcomes of the receipt close it.
                ex = new Nota_Fiscal_Terceiros_Recebimento(
                    Util.Sessao.Sessao_Atual, objConexao, objNota_Fiscal_Terceiros).
                    Receber();
                objConexao.Fechar();
                if (ex != null)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(ex);
                    return;
                }

                // The change is logged with "NF " plus the invoice number, so number 1234 gives
                // "NF 1234".
                ex = objNota_Fiscal_Terceiros_Salvar.Atualizar_Precos_e_Custos(
                   sLOG_Fonte_Alteracao,
                   "NF " + objNota_Fiscal_Terceiros.Numero);
                if (ex != null)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(ex);
                    return;
                }

                var sAviso = string.Empty;

                // Only for the FENVETOR_CAMBUI customization; a failure here does not stop the
                // entry, and its message is appended to the success text after two line breaks.
                if (Util.Logon.Empresa.ID_Customizacao == "FENVETOR_CAMBUI")
                {
                    ex = _Especifico.FENVETOR.UtilFenvetor.Baixar_Titulos_Previsao_PC(objNota_Fiscal_Terceiros);
                    if (ex != null)
                    {
                        sAviso = Environment.NewLine + Environment.NewLine +
                            "A baixa dos títulos previstos do pedido de compra falhou: " + ex.Message;
                    }
                }

                Atualizar_Grid.Invoke();
                Util.Trabalho.Descansar();
                // With no warning, a short toast appears on the active form; otherwise a warning
                // dialog shows the success text followed by the failure.
                if (sAviso == string.Empty)
                {
                    Form active_form = Form.ActiveForm;
                    active_form.CALTARIX_Exibir_Toast("Entrada processada com sucesso.", 2);
                }
                else
                {
                    Util.Mensagem.Exibir_Aviso("Entrada processada com sucesso." + sAviso);
                }
            }
            else
            {
                Exibir_Falha(ex);
            }
        }

        /// <summary>
        /// The busy indicator is always ended; a user cancellation shows nothing, an informative
        /// exception becomes a plain warning, and any other exception goes to the general error
        /// handler.
        /// </summary>
        private static void Exibir_Falha(Exception ex)
        {
            Util.Trabalho.Descansar();
            if (!(ex is CanceladoPeloUsuario_Exception))
            {
                if (ex is MensagemInformativa_Exception)
                {
                    Util.Mensagem.Exibir_Aviso(ex.Message);
                }
                else
                {
                    Util.Erros.Processar_Erro(ex);
                }
            }
        }

        /// <summary>
        /// Returns true when there is nothing to decide, because the engine path is off or no items
        /// come back. Returns false on an error or when the user does not confirm the dialog.
        /// bSo_Sem_Decisao limits the query to undecided items, and its negation is passed to the
        /// dialog.
        /// </summary>
        internal static bool Decidir_Custo_Preco(int iPdnfe_id, bool bSo_Sem_Decisao)
        {
            if (!Pre_Nota_Pelo_Motor())
            {
                return true;
            }

            System.Collections.Generic.List<Custo_Preco_Entrada_Item> lstCusto_Preco_Entrada_Item;
            System.Collections.Generic.List<Custo_Preco_Entrada.Lista> lista;
            Exception ex = Motor_Entrada_Documentos.Pre_Nota_Custo_Preco(
                iPdnfe_id, bSo_Sem_Decisao, out lstCusto_Preco_Entrada_Item, out lista);
            if (ex != null)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
                return false;
            }

            if (lstCusto_Preco_Entrada_Item.Count == 0)
            {
                return true;
            }            

            // Decisions are recorded only after the user confirms, so a dismissed dialog writes
            // nothing.
            if (!uscEntrada_Documentos_Custo_Preco.Exibir(
                lstCusto_Preco_Entrada_Item, lista, !bSo_Sem_Decisao))
            {
                return false;
            }

            ex = Motor_Entrada_Documentos.Gravar_Custo_Preco_Pre_Nota(lstCusto_Preco_Entrada_Item);
            if (ex != null)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
                return false;
            }

            return true;
        }

        private static bool Pre_Nota_Pelo_Motor()
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                // A missing parameter defaults to "0" and the value is trimmed, so " 1 " also
                // enables the engine; the finally closes the connection even if the lookup throws.
                return clsParametro.Pegar(objConexao, "ERP_PRE_NFE_MOTOR_ENTRADA", "0").Valor.Trim() == "1";
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        /// <summary>
        /// Returns null on success or the failure for Receber to show through Exibir_Falha; the
        /// busy indicator and the success message are handled here.
        /// </summary>
        private static Exception Receber_Pelo_Motor(
            Pre_DFe_NFe_Validador objPre_DFe_NFe_Validador, string sPdnfe_id,
            System.Action Atualizar_Grid)
        {
            Pre_DFe_NFe_Validador.Gerar_Documento_Fiscal_EventArgs evtArgs;
            // Yields the entry values (date, time, warehouse) that the engine needs, without going
            // through the legacy generation.
            Exception ex = objPre_DFe_NFe_Validador.Preparar_Geracao(out evtArgs);
            if (ex != null)
            {
                return ex;
            }

            // The key is converted with Convert.ToInt32, so a non-numeric sPdnfe_id throws a
            // FormatException instead of returning an error.
            ex = Motor_Entrada_Documentos.Conferir_Cobranca_Pre_Nota(Convert.ToInt32(sPdnfe_id));
            if (ex != null)
            {
                return ex;
            }

            // Cancelar tem tratamento diferenciado aqui
            // (não há mensagem de "CanceladoPeloUsuario_Exception", uma vez que o geração ainda não começou)
            if (!Decidir_Custo_Preco(Convert.ToInt32(sPdnfe_id), true))
            {
                // Exibir_Falha treats this type as a silent cancel.
                return new CanceladoPeloUsuario_Exception();
            }

            Util.Trabalho.Iniciar();

            // Joins the date as yyyy-MM-dd and the time as HH:mm into one value, so seconds and
            // smaller parts of the entry time are dropped.
            DateTime dtEmissao = Convert.ToDateTime(evtArgs.Data_Entrada.ToString("yyyy-MM-dd") + " " + evtArgs.Hora_Entrada.ToString("HH:mm"));

            int v_iNfte_id;
            List<String> lstAvisos;
            // A missing warehouse is sent as an empty key, and the engine's warnings come back in
            // lstAvisos.
            ex = Motor_Entrada_Documentos.Gravar_Pre_Nota(
                Convert.ToInt32(sPdnfe_id), dtEmissao, evtArgs.Almoxarifado?.Pkey ?? string.Empty, out v_iNfte_id, out lstAvisos);
            if (ex != null)
            {
                return ex;
            }

            Atualizar_Grid.Invoke();
            Util.Trabalho.Descansar();
            // No warnings gives the toast, and otherwise every warning is listed one per line
            // below the success text.
            if (lstAvisos.Count == 0)
            {
                Form active_form_1 = Form.ActiveForm;
                active_form_1.CALTARIX_Exibir_Toast("Entrada processada com sucesso.", 2);
            }
            else
            {
                Util.Mensagem.Exibir_Aviso("Entrada processada com sucesso." + Environment.NewLine + Environment.NewLine +
                    string.Join(Environment.NewLine, lstAvisos));
            }

            return null;
        }        
    }
}
