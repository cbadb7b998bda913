/*
 * Runs a credit-voucher form in one of two modes, chosen by which public method the caller uses
 * before showing it. For emission, Preparar_Emissao reads the Politica through
 * Negocios.Financeiro.Vale_Credito into myPolitica, and Emitir depends on that field, so it must
 * run first; Emitir checks the inputs, asks for confirmation, calls the business Emitir, and on
 * success stores Vale_ID and Identificador and closes with DialogResult.OK. For viewing, Carregar
 * loads one voucher, fills every field read-only, writes a summary line, and turns each statement
 * movement into a Linha_Extrato row whose Onde text comes from the static Onde method.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro;
using BriveVan.Objetos;
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using static BriveVan.Componentes.Extensoes.ExtLabelControl;
using static BriveVan.Componentes.Extensoes.ExtTextEdit;
using static BriveVan.Componentes.Extensoes.ExtXtraForm;
using static BriveVan.Negocios.Financeiro.Vale_Credito;

namespace BriveVan.Financeiro.Vale_Credito
{
    public partial class frmVale_Credito : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set only by Preparar_Emissao and read by Emitir; in view mode it stays null.
        /// </summary>
        private Politica myPolitica;

        /// <summary>ID do vale emitido, preenchido ao confirmar a tela também no modo de emissão</summary>
        public int Vale_ID { get; private set; }
        /// <summary>
        /// Voucher code filled by Emitir from the business result; Carregar shows the loaded code
        /// in Text but does not set this property.
        /// </summary>
        public string Identificador { get; private set; }

        public frmVale_Credito()
        {
            InitializeComponent();

            labelControl_Resumo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl_Resumo.CALTARIX_Estilo_Informativo(ExtLabelControl.eTipo_Informativo.Informacao,
                                                       ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);
            textEdit_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

            gridView_Extrato.CALTARIX_Ajustar_UI(new GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            });
            // a observação da linha corta no grid, então entra como painel de preview da própria linha,
            // visível quando há conteúdo e somido nas linhas sem ele
            gridView_Extrato.PreviewFieldName = "Observacoes";
            gridView_Extrato.OptionsView.ShowPreview = true;
            gridView_Extrato.OptionsView.AutoCalcPreviewLineCount = true;
            // A row whose Observacoes is blank or whitespace gets a preview height of 1, so the
            // preview area almost disappears; a row with text keeps the height that
            // AutoCalcPreviewLineCount measures.
            gridView_Extrato.MeasurePreviewHeight += (s, e) =>
            {
                if (string.IsNullOrWhiteSpace(gridView_Extrato.GetRowPreviewDisplayText(e.RowHandle)))
                    e.RowHeight = 1;
            };
        }

        #region emissão

        public void Preparar_Emissao()
        {
            Text = "Emitir Vale Crédito";
            // Emitir is passed as the method for eTP_Conf.Ok, so Emitir runs through this helper
            // rather than through a handler defined in this form.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(eTP_Conf.Ok, Emitir, false);

            // In emission mode there is no statement yet, so the grid is hidden and the height
            // drops to 230 while the designer width is kept.
            layoutControlItem_Extrato.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, 230);

            ConexaoSqlClient cxn = null;
            try
            {
                cxn = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // An error from Pegar_Politica is rethrown and is not caught here, so it reaches
                // the caller of Preparar_Emissao; the finally still closes the connection.
                var exErro = new Negocios.Financeiro.Vale_Credito(Util.Sessao.Sessao_Atual, cxn).Pegar_Politica(out myPolitica);
                if (exErro != null) throw exErro;
            }
            finally
            {
                if (cxn != null && cxn.Estado_Conexao == ConnectionState.Open) cxn.Fechar();
            }

            string strValidade;
            // There are three cases: the date is typed by the user, there is no validity, or the
            // date is today plus Dias_Validade. For example, with Dias_Validade 30, a voucher
            // prepared on the 1st shows the 31st, read-only.
            if (myPolitica.Exige_Validade_Digitada)
            {
                strValidade = "a validade padrão não está definida nos parâmetros do financeiro, então informe a data";
                dateEdit_Validade.EditValue = null;
            }
            else
            {
                dateEdit_Validade.ReadOnly = true;
                dateEdit_Validade.TabStop = false;

                if (myPolitica.Sem_Validade)
                {
                    strValidade = "sem validade";
                    dateEdit_Validade.EditValue = null;
                }
                else
                {
                    strValidade = myPolitica.Dias_Validade + " dias a partir de hoje";
                    dateEdit_Validade.EditValue = DateTime.Today.AddDays(myPolitica.Dias_Validade);
                }
            }

            // When a branch is current it shows "ID - Fantasia", and otherwise an empty string;
            // Emitir sends the bare ID, or empty, in the same way.
            textEdit_Filial.Text = Util.Logon.Filial_Atual == null
                                 ? string.Empty
                                 : Util.Logon.Filial_Atual.ID + " - " + Util.Logon.Filial_Atual.Fantasia;

            labelControl_Resumo.Text = "Emissão manual de vale crédito, sem devolução. Validade: " + strValidade + ". " +
                                       "Uso: " + (myPolitica.Uso_Integral ? "integral, numa compra de valor igual ou maior." : "parcial, o saldo continua no vale.") +
                                       " O vale nunca dá troco.";

            // The focus is set in Shown because the form has to be on screen before the client
            // filter can take focus.
            Shown += (s, e) => caltarixFiltro_Cliente.Focus();
        }

        /// <summary>
        /// Each check that fails shows a warning, moves focus to the field at fault and returns, so
        /// nothing is saved until the client, the value, the validity (when required) and the
        /// motive all pass.
        /// </summary>
        private void Emitir()
        {
            var objCliente = caltarixFiltro_Cliente.CALTARIX_Cliente;
            if (objCliente == null)
            {
                Util.Mensagem.Exibir_Aviso("Escolha o cliente do vale.");
                caltarixFiltro_Cliente.Focus();
                return;
            }

            var decValor = 0M;
            // An empty editor (null or DBNull) counts as 0 and fails the check below, as do
            // negative values; a string value is converted with the current culture.
            if (textEdit_Valor.EditValue != null && textEdit_Valor.EditValue != DBNull.Value)
                decValor = Convert.ToDecimal(textEdit_Valor.EditValue, CultureInfo.CurrentCulture);
            if (decValor <= 0)
            {
                Util.Mensagem.Exibir_Aviso("Informe o valor do vale, maior que zero.");
                textEdit_Valor.Focus();
                return;
            }

            // Validade is filled only when the policy requires a typed date. When the policy
            // computes the date from Dias_Validade, the date shown on screen is not sent, and
            // Validade stays null.
            DateTime? dtmValidade = null;
            if (myPolitica.Exige_Validade_Digitada)
            {
                if (dateEdit_Validade.EditValue == null || dateEdit_Validade.EditValue == DBNull.Value)
                {
                    Util.Mensagem.Exibir_Aviso("Informe a validade do vale.");
                    dateEdit_Validade.Focus();
                    return;
                }
                dtmValidade = dateEdit_Validade.DateTime.Date;
            }

            // Whitespace alone counts as an empty motive, and the trimmed text is what gets saved.
            var strMotivo = (memoEdit_Motivo.Text ?? string.Empty).Trim();
            if (strMotivo == string.Empty)
            {
                Util.Mensagem.Exibir_Aviso("Escreva o motivo da emissão.");
                memoEdit_Motivo.Focus();
                return;
            }

            // Only an explicit No stops the emission; any other answer goes on.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Emitir o vale de " + decValor.ToString("C2") +
                                                      " para " + objCliente.Fantasia + "?") == DialogResult.No)
                return;

            ConexaoSqlClient myConexao = null;
            Exception exErro = null;
            Resultado_Emissao objResultado = null;
            try
            {
                // Iniciar and Descansar are paired through the finally, so Descansar runs even
                // when Emitir throws, and the connection is closed in the same block.
                Util.Trabalho.Iniciar(true);
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                exErro = new Negocios.Financeiro.Vale_Credito(Util.Sessao.Sessao_Atual, myConexao)
                        .Emitir(new Emissao()
                        {
                            Cliente = objCliente.ID,
                            Valor = decValor,
                            Origem = eOrigem.Manual,
                            Validade = dtmValidade,
                            Filial = Util.Logon.Filial_Atual == null ? string.Empty : Util.Logon.Filial_Atual.ID,
                            Observacao = memoEdit_Observacao.Text,
                            Motivo = strMotivo
                        }, Name, out objResultado);
            }
            catch (Exception exCapturada)
            {
                exErro = exCapturada;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open) myConexao.Fechar();
            }

            // On error the form stays open with DialogResult unset, so the user can correct the
            // entries and confirm again.
            if (exErro != null)
            {
                Util.Erros.Processar_Erro(exErro, null);
                return;
            }

            // This relies on objResultado being filled whenever the business Emitir returns no
            // error.
            Vale_ID = objResultado.Vale_ID;
            Identificador = objResultado.Identificador;
            DialogResult = DialogResult.OK;
        }

        #endregion

        #region consulta

        /// <summary>
        /// Returns null on success and otherwise hands back the exception without throwing and
        /// without changing the screen. Vale_Carregado and Extrato are read after the connection
        /// has been closed.
        /// </summary>
        public Exception Carregar(int iVale_ID)
        {
            ConexaoSqlClient myConexao = null;
            Negocios.Financeiro.Vale_Credito myNegocio;
            try
            {
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myNegocio = new Negocios.Financeiro.Vale_Credito(Util.Sessao.Sessao_Atual, myConexao);

                var exErro = myNegocio.Carregar(iVale_ID);
                if (exErro != null) return exErro;
            }
            catch (Exception exErro)
            {
                return exErro;
            }
            finally
            {
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open) myConexao.Fechar();
            }

            var objVale = myNegocio.Vale_Carregado;

            Vale_ID = objVale.ID;
            Text = "Vale Crédito " + objVale.Identificador;
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(true);

            // Origin details are added only when present: a return gets " (NF n)" and a transfer
            // gets " (do vale X)". Any other origin, or an empty number, shows the description
            // alone.
            var strOrigem = objVale.Origem_Descricao;
            if (objVale.Origem == eOrigem.Devolucao && objVale.Nota_Origem_Numero != string.Empty)
                strOrigem += " (NF " + objVale.Nota_Origem_Numero + ")";
            else if (objVale.Origem == eOrigem.Transferencia && objVale.Vale_Origem_Identificador != string.Empty)
                strOrigem += " (do vale " + objVale.Vale_Origem_Identificador + ")";

            // The summary is assembled in this order: code and status, balance out of the original
            // value, issue time, optional " por" user, origin, usage type, validity or "sem
            // validade", and cancellation date and reason only when the status is Cancelado.
            labelControl_Resumo.Text = string.Format("Vale {0}: {1}. Saldo {2:C2} de {3:C2}, emitido em {4:dd/MM/yyyy HH:mm}",
                                                     objVale.Identificador, objVale.Situacao_Descricao,
                                                     objVale.Saldo, objVale.Valor, objVale.Emissao) +
                                       (objVale.Usuario == string.Empty ? string.Empty : " por " + objVale.Usuario) +
                                       ". Origem: " + strOrigem +
                                       ". Uso " + (objVale.Uso_Integral ? "integral" : "parcial") +
                                       (objVale.Validade.HasValue
                                        ? string.Format(", válido até {0:dd/MM/yyyy}.", objVale.Validade.Value)
                                        : ", sem validade.") +
                                       (objVale.Situacao == eSituacao.Cancelado
                                        ? string.Format(" Cancelado em {0:dd/MM/yyyy}: {1}",
                                                        objVale.Cancelamento_Data, objVale.Cancelamento_Motivo)
                                        : string.Empty);

            // A client object is built only from the voucher's data so the filter can display it;
            // ID and Codigo both receive objVale.Cliente.
            caltarixFiltro_Cliente.CALTARIX_Cliente = new clsCliente(null) { ID = objVale.Cliente, Codigo = objVale.Cliente, Fantasia = objVale.Cliente_Nome };
            textEdit_Valor.EditValue = objVale.Valor;
            dateEdit_Validade.EditValue = objVale.Validade.HasValue ? (object)objVale.Validade.Value : null;
            memoEdit_Observacao.Text = objVale.Observacoes;
            memoEdit_Motivo.Text = objVale.Motivo;
            textEdit_Filial.Text = objVale.Filial_Descricao;

            // The editors become ReadOnly and the client filter, which is not a BaseEdit, is
            // disabled instead; textEdit_Filial is already read-only from the designer.
            foreach (var ctrl in new Control[] { caltarixFiltro_Cliente, textEdit_Valor, dateEdit_Validade,
                                                 memoEdit_Observacao, memoEdit_Motivo })
            {
                ctrl.TabStop = false;
                if (ctrl is DevExpress.XtraEditors.BaseEdit) ((DevExpress.XtraEditors.BaseEdit)ctrl).ReadOnly = true;
                else ctrl.Enabled = false;
            }

            // ToList materialises the rows once, so the grid is bound to a list in memory rather
            // than to the business object.
            gridControl_Extrato.DataSource = myNegocio.Extrato.Select(m => new Linha_Extrato()
            {
                Data = m.Data,
                Tipo_Descricao = m.Tipo_Descricao,
                Valor = m.Valor,
                Saldo = m.Saldo,
                Onde = Onde(m, objVale),
                Observacoes = m.Observacoes,
                Usuario = m.Usuario,
                Filial = m.Filial
            }).ToList();

            return null;
        }

        /// <summary>De onde saiu a movimentação, ou dela vêm outros, explicitando isso que no extrato é numérico.</summary>
        private static string Onde(Movimento m, Vale v)
        {
            // This is an empty string when the movement has no note, and each case below checks it
            // before adding the note to the text.
            var strNota = m.Nota_Numero == string.Empty ? string.Empty : "NF " + m.Nota_Numero;

            switch (m.Tipo)
            {
                // An emission row describes how the voucher itself came about. For example, a
                // return origin with note 123 gives "<Origem_Descricao>, NF 123".
                case eTipo_Movimento.Emissao:
                    if (v.Origem == eOrigem.Transferencia) return "Transferido do vale " + v.Vale_Origem_Identificador;
                    if (v.Origem == eOrigem.Manual) return "Emissão manual";
                    return strNota == string.Empty ? v.Origem_Descricao : v.Origem_Descricao + ", " + strNota;

                // A use row without a note falls back to the payment (baixa) id, so Baixa_ID 57
                // gives "Baixa de título (57)".
                case eTipo_Movimento.Uso:
                    return strNota == string.Empty
                           ? string.Format("Baixa de título ({0})", m.Baixa_ID)
                           : "Pagamento da " + strNota;

                case eTipo_Movimento.Estorno_Uso:
                    return strNota == string.Empty
                           ? string.Format("Voltou pelo estorno da baixa ({0})", m.Baixa_ID)
                           : "Voltou pelo estorno da " + strNota;

                // A transfer row names the destination voucher and client when
                // Vale_Destino_Identificador is filled, and otherwise shows just "Transferido".
                case eTipo_Movimento.Transferencia:
                    return m.Vale_Destino_Identificador == string.Empty
                           ? "Transferido"
                           : "Para o vale " + m.Vale_Destino_Identificador + " do cliente " + m.Vale_Destino_Cliente;

                case eTipo_Movimento.Cancelamento:
                    return "Cancelado";

                // Movement types without a case here get an empty Onde cell.
                default:
                    return string.Empty;
            }
        }

        /// <summary>Linha achatada do extrato para o grid, com o que era referenciado por id virando texto.</summary>
        private class Linha_Extrato
        {
            /// <summary>
            /// These property names must stay the same as the grid column FieldName values and
            /// PreviewFieldName ("Observacoes"), because renaming one leaves its column or the
            /// preview empty.
            /// </summary>
            public DateTime Data { get; set; }
            public string Tipo_Descricao { get; set; }
            public decimal Valor { get; set; }
            public decimal Saldo { get; set; }
            public string Onde { get; set; }
            public string Observacoes { get; set; }
            public string Usuario { get; set; }
            public string Filial { get; set; }
        }

        #endregion
    }
}
