/*
 * Fills a read-only header strip for one customer from the first row returned by a stored
 * procedure. Carregar first blanks every editor, stops early when there is no customer, no ID or
 * no row, and then fills name, city, status and salesperson itself. It passes the same DataRow to
 * three helpers for credit limit, last documents and receivables, and each helper sets an editor's
 * text and builds its tooltip from that row. Any exception along this path goes to caltarixErro.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace BriveVan.Consultas.Central_Informacoes.Cliente
{
    public partial class uscInfo_Cliente_Cabecalho : XtraUserControl
    {
        public uscInfo_Cliente_Cabecalho()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only Tables[0].Rows[0] is read; any further rows or tables the procedure returns are
        /// ignored.
        /// </summary>
        public void Carregar(ConexaoSqlClient objConexao,
                             clsCliente cliente)
        {
            try
            {
                // Clearing comes before the null and ID checks, so a call with no customer still
                // empties the strip shown for the previous one.
                Limpar();

                if (cliente == null || string.IsNullOrWhiteSpace(cliente.ID))
                    return;

                Stored_Procedure objSP = new Stored_Procedure("sp_uscInfo_Cliente_Cabecalho_Carregar");
                // The ID is passed as a Char parameter, so the procedure receives it as
                // fixed-width text.
                objSP.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, cliente.ID, false);

                objConexao.Carregar_Stored_Procedure(objSP);

                // No row means nothing is shown; the editors stay blank from Limpar.
                if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    return;

                DataRow dr = objSP.Retorno_DataSet.Tables[0].Rows[0];

                textEdit_Razao_Social.Text = dr["cust_desc"].ToString();
                // The registration date is optional, and DBNull shows as "não informado" instead
                // of reaching Convert.ToDateTime.
                textEdit_Razao_Social.CALTARIX_Criar_SuperToolTip("Cliente",
                                                             null,
                                                             "Código: " + dr["cust_code"].ToString().Trim() + Environment.NewLine
                                                           + string.Format("Fantasia: {0}", dr["cust_alia"]) + Environment.NewLine
                                                           + "Cliente desde: " + (dr["cust_regi_date"] == DBNull.Value ? "não informado"
                                                                                                                      : Convert.ToDateTime(dr["cust_regi_date"]).ToString("dd/MM/yyyy")));

                string sCidade = dr["Cidade"].ToString();
                string sUf     = dr["UF"].ToString();
                // The state is appended only when it has text, so "Campinas" with "SP" shows
                // "Campinas - SP", and with a blank UF it shows just "Campinas".
                textEdit_Cidade.Text = string.IsNullOrWhiteSpace(sUf) ? sCidade : sCidade + " - " + sUf;

                // The code is trimmed before lookup, so a padded value such as "2 " still matches
                // the "2" case.
                textEdit_Situacao.Text = Descrever_Situacao(dr["cust_status"].ToString().Trim());

                textEdit_Vendedor.Text = dr["Vendedor"].ToString();

                Carregar_Limite_Credito(dr);
                Carregar_Documentos(dr);
                Carregar_Financeiro(dr);

                // The dataset is disposed only when every step succeeds.
                objSP.Retorno_DataSet.Dispose();
            }
            catch (Exception Ex)
            {
                // Errors are handed to caltarixErro and not rethrown, so the strip can be left
                // partly filled up to the step that failed.
                caltarixErro objErro = new caltarixErro();
                objErro.CALTARIX_Processar_Erro(Ex, this);
            }
        }

        /// <summary>
        /// Maps the numeric status codes to labels, and any code not listed falls to
        /// "DESCONHECIDA".
        /// </summary>
        private string Descrever_Situacao(string sStatus)
        {
            switch (sStatus)
            {
                case "2":
                    return "ATIVO";
                case "10":
                    return "INATIVO";
                case "12":
                    return "INATIVO - DÉBITO";
                case "8":
                    return "INATIVO - PROTESTO";
                default:
                    return "DESCONHECIDA";
            }
        }

        /// <summary>
        /// Picks one of three displays from the limit: 0 or DBNull shows "Não definido", any value
        /// up to 1 (for example 0.01 or 1.00, and also negatives) shows "Bloqueado", and anything
        /// above 1 shows the amount as currency with an availability tooltip.
        /// </summary>
        private void Carregar_Limite_Credito(DataRow dr)
        {
            // The date suffix is built once and ends all three tooltip variants.
            string sSufixo = dr["Limite_Credito_Data"] == DBNull.Value ? "Nenhuma alteração de limite registrada."
                                                                      : string.Format("Última alteração em {0:dd/MM/yyyy}.", Convert.ToDateTime(dr["Limite_Credito_Data"]));

            decimal dLimite = dr["Limite_Credito"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(dr["Limite_Credito"]);

            if (dLimite == decimal.Zero)
            {
                textEdit_Limite_Credito.Text = "Não definido";
                textEdit_Limite_Credito.CALTARIX_Criar_SuperToolTip("Limite de crédito",
                                                               null,
                                                               "O cliente não tem limite de crédito definido, então o crédito dele não é controlado." + Environment.NewLine + sSufixo);
                return;
            }

            if (dLimite <= decimal.One)
            {
                textEdit_Limite_Credito.Text = "Bloqueado";
                textEdit_Limite_Credito.CALTARIX_Criar_SuperToolTip("Limite de crédito",
                                                               null,
                                                               string.Format("Limite de {0:C2}, que é a forma de barrar a venda a prazo para o cliente.", dLimite) + Environment.NewLine + sSufixo);
                return;
            }

            textEdit_Limite_Credito.Text = dLimite.ToString("C2");

            // Available and discounted credit are read only for a real limit, and DBNull counts as
            // zero.
            decimal dDisponivel = dr["Credito_Disponivel"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(dr["Credito_Disponivel"]);
            decimal dDescontado = dr["Credito_Descontado_A_Vencer"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(dr["Credito_Descontado_A_Vencer"]);

            // A negative balance is shown as an overrun by its absolute value, so -250 reads
            // "Limite estourado em" followed by 250.00 in the current culture's currency format.
            string sDisponivel = dDisponivel < decimal.Zero ? string.Format("Limite estourado em {0:C2}.", Math.Abs(dDisponivel))
                                                           : string.Format("Disponível: {0:C2}.", dDisponivel);
            // The discounted line, with its own leading newline, is added only when the amount is
            // above zero.
            string sDescontado = dDescontado > decimal.Zero ? Environment.NewLine + string.Format("Descontados a vencer abatidos: {0:C2}. Já foram liquidados junto à financeira, mas o cliente ainda não pagou.", dDescontado) : string.Empty;

            textEdit_Limite_Credito.CALTARIX_Criar_SuperToolTip("Limite de crédito",
                                                           null,
                                                           sDisponivel + Environment.NewLine
                                                         + "O disponível é o limite menos os títulos a receber em aberto e os descontados a vencer."
                                                         + sDescontado + Environment.NewLine + sSufixo);
        }

        /// <summary>
        /// The order or note number is read only when its date is present, so a missing document
        /// never shows a number.
        /// </summary>
        private void Carregar_Documentos(DataRow dr)
        {
            textEdit_Ultimo_Pedido.Text = Formatar_Data_Dias(dr["Data_Ultimo_Pedido"]);
            textEdit_Ultimo_Pedido.CALTARIX_Criar_SuperToolTip("Último pedido",
                                                          null,
                                                          (dr["Data_Ultimo_Pedido"] == DBNull.Value ? "Nenhum pedido de venda encontrado." : "Pedido " + dr["Numero_Ultimo_Pedido"].ToString().Trim() + ".") + Environment.NewLine
                                                        + "Pedido de venda mais recente, de qualquer vendedor e filial." + Environment.NewLine
                                                        + "Pedido cancelado por inteiro não é considerado.");

            textEdit_Ultima_Nota.Text = Formatar_Data_Dias(dr["Data_Ultima_Nota"]);
            textEdit_Ultima_Nota.CALTARIX_Criar_SuperToolTip("Última nota",
                                                        null,
                                                        (dr["Data_Ultima_Nota"] == DBNull.Value ? "Nenhuma nota de venda encontrada." : "Nota " + dr["Numero_Ultima_Nota"].ToString().Trim() + ".") + Environment.NewLine
                                                      + "Nota de venda emitida mais recente, de qualquer filial.");
        }

        /// <summary>
        /// These four columns go straight through Convert with no DBNull check, so a null here
        /// throws and ends up in Carregar's catch.
        /// </summary>
        private void Carregar_Financeiro(DataRow dr)
        {
            int iTitulos = Convert.ToInt32(dr["Qtde_Titulos_Aberto"]);
            int iVencidos = Convert.ToInt32(dr["Qtde_Titulos_Vencidos"]);
            decimal dVencido = Convert.ToDecimal(dr["Valor_Vencido"]);

            textEdit_Valor_Aberto.Text = Convert.ToDecimal(dr["Valor_Aberto"]).ToString("C2");
            // The title count picks singular or plural, so 1 reads "1 título" and 3 reads "3
            // títulos".
            textEdit_Valor_Aberto.CALTARIX_Criar_SuperToolTip("Em aberto",
                                                         null,
                                                         string.Format("{0:N0} {1} a receber com saldo, vencidos e a vencer.", iTitulos, iTitulos == 1 ? "título" : "títulos") + Environment.NewLine
                                                       + "Título substituído em renegociação não entra.");

            textEdit_Valor_Vencido.Text = dVencido.ToString("C2");

            string sVencimento;
            // Both a positive overdue count and a date are needed for the detailed text. Otherwise
            // the tooltip says no title is overdue.
            if (iVencidos > 0 && dr["Vencimento_Mais_Antigo"] != DBNull.Value)
            {
                DateTime dVencimento = Convert.ToDateTime(dr["Vencimento_Mais_Antigo"]);
                // Days late count from today's date with the time dropped, so a due date ten days
                // ago gives 10.
                int iAtraso = (DateTime.Today - dVencimento.Date).Days;
                sVencimento = string.Format("{0:N0} {1}.", iVencidos, iVencidos == 1 ? "título vencido" : "títulos vencidos") + Environment.NewLine
                            + string.Format("Vencimento mais antigo: {0:dd/MM/yyyy} ({1:N0} dias em atraso).", dVencimento, iAtraso);
            }
            else
            {
                sVencimento = "Nenhum título vencido.";
            }

            textEdit_Valor_Vencido.CALTARIX_Criar_SuperToolTip("Vencido", null, sVencimento);

            // destaque só quando tem atraso de verdade
            Color cDestaque = dVencido > decimal.Zero ? DXSkinColors.ForeColors.Critical : Color.Empty;
            // Both the normal and read-only appearances are set because the editor is read-only.
            // Color.Empty puts back the default colour left by a previous customer who had overdue
            // value.
            textEdit_Valor_Vencido.Properties.Appearance.ForeColor = cDestaque;
            textEdit_Valor_Vencido.Properties.AppearanceReadOnly.ForeColor = cDestaque;
        }

        /// <summary>
        /// Formats a date with its age in days. Yesterday gives "(1 dia)", today gives "(0 dias)",
        /// and a future date gives a negative count.
        /// </summary>
        private string Formatar_Data_Dias(object oData)
        {
            if (oData == DBNull.Value)
                return "Não há";

            DateTime dData = Convert.ToDateTime(oData);
            int iDias = (DateTime.Today - dData.Date).Days;
            return string.Format("{0:dd/MM/yyyy} ({1:N0} {2})", dData, iDias, iDias == 1 ? "dia" : "dias");
        }

        /// <summary>
        /// Only the Text of the nine editors is reset here; tooltips and the overdue colour keep
        /// their last values until the helpers set them again.
        /// </summary>
        private void Limpar()
        {
            textEdit_Razao_Social.Text = string.Empty;
            textEdit_Cidade.Text = string.Empty;
            textEdit_Situacao.Text = string.Empty;
            textEdit_Vendedor.Text = string.Empty;
            textEdit_Limite_Credito.Text = string.Empty;
            textEdit_Ultimo_Pedido.Text = string.Empty;
            textEdit_Ultima_Nota.Text = string.Empty;
            textEdit_Valor_Aberto.Text = string.Empty;
            textEdit_Valor_Vencido.Text = string.Empty;
        }
    }
}
