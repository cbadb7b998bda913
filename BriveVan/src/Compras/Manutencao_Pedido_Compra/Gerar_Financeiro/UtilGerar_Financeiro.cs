using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CALTARIX;
using BriveVan._Util.Seguranca;
using BriveVan.Objetos;
using static BriveVan.Util;

namespace BriveVan.Compras.Manutencao_Pedido_Compra.Gerar_Financeiro
{
    /// <summary>
    /// Utilitário da confirmação de geração do financeiro de compras
    /// pelo limite diário de comprometimento de contas a pagar por filial.
    /// </summary>
    internal static class UtilGerar_Financeiro
    {
        /// <summary>
        /// Código da diretiva que libera a geração do financeiro
        /// acima do limite diário de contas a pagar por filial.
        /// </summary>
        public const string cntDiretiva_Acima_Limite =
            "DRTV_PC_GERAR_FINANCEIRO_ACIMA_LIMITE";

        #region Pegar_Limite

        /// <summary>
        /// Retorna o limite diário de contas a pagar de uma filial
        /// a partir do parâmetro ERP_CPRS_PREV_FIN_LIMITE (padrão 0).
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="sFilial"></param>
        /// <returns></returns>
        public static Decimal Pegar_Limite(ConexaoSqlClient objConexao,
            String sFilial)
        {
            clsFilial objFilial = new clsFilial(null);
            objFilial.ID = sFilial;

            clsParametro objParametro = clsParametro.Pegar(objConexao,
                "ERP_CPRS_PREV_FIN_LIMITE", objFilial, "0");

            // A non-numeric parameter value throws here and ends as false in Confirmar_Geracao.
            return Convert.ToDecimal(objParametro.Valor);
        } // Pegar_Limite

        #endregion

        #region Calcular_Comprometido

        /// <summary>
        /// Calcula o financeiro a pagar por filial e dia do vencimento
        /// das parcelas que estão sendo geradas, somado ao já existente no sistema.
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="dtParcelas"></param>
        /// <returns></returns>
        public static Dictionary<String, Dictionary<DateTime, Decimal>> Calcular_Comprometido(
            ConexaoSqlClient objConexao, DataTable dtParcelas)
        {
            Dictionary<String, Dictionary<DateTime, Decimal>> dicRetorno =
                new Dictionary<String, Dictionary<DateTime, Decimal>>();

            // These sentinels are always replaced before the procedure runs, because reaching it
            // requires at least one dated row.
            DateTime dtInicial = DateTime.MaxValue;
            DateTime dtFinal = DateTime.MinValue;

            foreach (DataRow dtrLinha in dtParcelas.Rows)
            {
                // Rows without a due date are left out of the totals but still appear in
                // Pegar_Documentos.
                if (dtrLinha["Vencimento"] == DBNull.Value) continue;

                // The key is trimmed so it matches the trimmed Filial column read from the
                // procedure.
                String sFilial = dtrLinha["buyo_site"].ToString().Trim();
                DateTime dtDia = Convert.ToDateTime(dtrLinha["Vencimento"]).Date;

                if (!dicRetorno.ContainsKey(sFilial))
                {
                    dicRetorno.Add(sFilial, new Dictionary<DateTime, Decimal>());
                }
                if (!dicRetorno[sFilial].ContainsKey(dtDia))
                {
                    dicRetorno[sFilial].Add(dtDia, 0);
                }

                dicRetorno[sFilial][dtDia] +=
                    Convert.ToDecimal(dtrLinha["Total_Titulo"]);

                if (dtDia < dtInicial) dtInicial = dtDia;
                if (dtDia > dtFinal) dtFinal = dtDia;
            } // foreach

            // If no installment has a due date, the procedure is not called. Confirmar_Geracao
            // then finds no overflow and asks the plain yes/no question.
            if (dicRetorno.Count == 0) return dicRetorno;

            // Comprometimento já existente no sistema
            Stored_Procedure sp = new Stored_Procedure(
                "sp_Compras_Gerar_Financeiro_Comprometido_Dia");
            // One range covers the earliest to latest due day across all branches. Rows outside
            // each branch's own days are dropped below.
            sp.Adicionar_Parametro("@Data_Inicial", SqlDbType.Date, dtInicial, false);
            sp.Adicionar_Parametro("@Data_Final", SqlDbType.Date, dtFinal, false);
            objConexao.Carregar_Stored_Procedure(sp);

            foreach (DataRow dtrLinha in
                sp.Retorno_DataSet.Tables[0].Rows)
            {
                String sFilial = dtrLinha["Filial"].ToString().Trim();
                DateTime dtDia = Convert.ToDateTime(dtrLinha["Dia"]).Date;

                // Existing commitment only adds to branches and days that already hold new
                // installments. Other days in the range are ignored, so only due days of the
                // installments being generated can exceed the limit.
                if (!dicRetorno.ContainsKey(sFilial)) continue;
                if (!dicRetorno[sFilial].ContainsKey(dtDia)) continue;

                dicRetorno[sFilial][dtDia] +=
                    Convert.ToDecimal(dtrLinha["Total"]);
            } // foreach

            return dicRetorno;
        } // Calcular_Comprometido

        #endregion

        #region Confirmar_Geracao

        /// <summary>
        /// Verifica se algum dia de vencimento ultrapassa o limite diário da
        /// filial. Se ultrapassar, a geração só segue com código de diretiva.
        /// </summary>
        /// <param name="dtParcelas"></param>
        /// <param name="sFonte"></param>
        /// <returns></returns>
        public static Boolean Confirmar_Geracao(DataTable dtParcelas, String sFonte)
        {
            Dictionary<String, Decimal> dicLimite = new Dictionary<String, Decimal>();
            Dictionary<String, Dictionary<DateTime, Decimal>> dicComprometido = null;
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                dicComprometido = Calcular_Comprometido(objConexao, dtParcelas);

                foreach (String sFilial in dicComprometido.Keys)
                {
                    dicLimite.Add(sFilial, Pegar_Limite(objConexao, sFilial));
                }
            }
            catch (Exception ex)
            {
                Erros.Processar_Erro(ex);
                // Any failure while loading totals or limits stops generation. The finally block
                // still closes the connection.
                return false;
            }
            finally
            {
                if (objConexao != null &&
                    objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }

            // Percorre o comprometimento em ordem de filial e dia de vencimento
            List<String> lstEstouro = new List<String>();
            // Dictionary order is not guaranteed, so branches and days are sorted to give a stable
            // message.
            foreach (String sFilial in dicComprometido.Keys.OrderBy(x => x))
            {
                Decimal dLimite = dicLimite[sFilial];
                // Pegar_Limite defaults to "0", so a branch without the parameter never reports an
                // overflow.
                if (dLimite <= 0) continue; // Sem limite configurado

                // The comparison is strictly greater, so a day exactly at the limit passes.
                // Example: limit 10,000.00, new 4,000.00 plus existing 6,500.00 gives 10,500.00,
                // which is over by 500.00.
                foreach (var item in dicComprometido[sFilial]
                    .Where(x => x.Value > dLimite)
                    .OrderBy(x => x.Key))
                {
                    lstEstouro.Add(String.Format(
                        "Filial {0}, {1:dd/MM/yyyy}: limite {2:C2}, comprometido {3:C2}, acima do limite em {4:C2}",
                        sFilial, item.Key, dLimite, item.Value, item.Value - dLimite));
                }
            } // foreach

            if (lstEstouro.Count == 0)
            {
                return (Mensagem.Exibir_Pergunta_Sim_Nao_Confirmar_Processamento() ==
                    DialogResult.Yes);
            }

            StringBuilder sbMsg = new StringBuilder();
            sbMsg.AppendLine("Limite diário de contas a pagar por filial.");
            sbMsg.AppendLine();
            foreach (String sLinha in lstEstouro) sbMsg.AppendLine(sLinha);
            sbMsg.AppendLine();
            sbMsg.Append(
                "Os títulos só serão gerados com o código abaixo digitado.");

            String sDocumentos = Pegar_Documentos(dtParcelas);

            clsRestricoes objRestricoes = new clsRestricoes();
            objRestricoes.Adicionar(
                "Gerar o financeiro acima do limite diário de comprometimento de contas a pagar",
                cntDiretiva_Acima_Limite);

            Boolean bJaValidou = objRestricoes.Possui_Itens_Validados();
            if (!bJaValidou &&
                !objRestricoes.Validar(sDocumentos, string.Empty,
                    sFonte, sbMsg.ToString(), null))
            {
                return false;
            }

            // Confirmação padronizada do financeiro, informando o limite excedido
            Componentes.CALTARIXFormularios.CALTARIXFormularios objAtmos =
                new Componentes.CALTARIXFormularios.CALTARIXFormularios();
            if (!objAtmos.CALTARIX_Exibir_Confirmacao_Critica(
                "Limite diário de comprometimento", sbMsg.ToString()))
            {
                return false;
            }

            // The order depends on bJaValidou. If items were already validated, the code is asked
            // for only after the critical confirmation. Otherwise it is asked before the
            // confirmation and not again, so a code is requested once either way.
            if (bJaValidou)
            {
                return objRestricoes.Validar(sDocumentos, string.Empty,
                    sFonte, sbMsg.ToString(), null);
            }

            return true;
        } // Confirmar_Geracao

        #endregion

        #region Pegar_Documentos

        /// <summary>
        /// Monta o texto dos documentos de origem (pedidos) das parcelas.
        /// </summary>
        /// <param name="dtParcelas"></param>
        /// <returns></returns>
        private static String Pegar_Documentos(DataTable dtParcelas)
        {
            List<String> lstPedidos = new List<String>();
            foreach (DataRow dtrLinha in dtParcelas.Rows)
            {
                String sPedido = dtrLinha["buyo_docu_numb"].ToString().Trim();
                // Repeated orders are listed once, in first-seen order, for example "PC 123, 456".
                if (!lstPedidos.Contains(sPedido)) lstPedidos.Add(sPedido);
            }

            return "PC " + String.Join(", ", lstPedidos);
        } // Pegar_Documentos

        #endregion
    } // UtilGerar_Financeiro
} // BriveVan.Compras.Manutencao_Pedido_Compra.Gerar_Financeiro
