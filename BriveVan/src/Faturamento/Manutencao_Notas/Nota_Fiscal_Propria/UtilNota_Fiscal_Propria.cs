using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.CALTARIXFormularios;
using NFP_Negocios = BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using static BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Recalculo;
using CALTARIX.Exceptions;
using BriveVan._Util.Seguranca;
using BriveVan.Objetos;
using CALTARIX;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    /// <summary>
    /// Auxiliares da tela de Nota Fiscal Própria (NFP) — máscara de documento,
    /// destaque de valores, travamento de campos, listas, diretivas, tratamento de
    /// retorno, parâmetros e resumo do recálculo de impostos, data do movimento do
    /// romaneio e busca de OP.
    /// </summary>
    internal static class UtilNota_Fiscal_Propria
    {
        /// <summary>Mensagem cabe em um painel: quantidade de linhas</summary>
        private const int cntLinhas_Mensagem_Curta = 8;

        /// <summary>Mensagem cabe em um painel: quantidade de caracteres</summary>
        private const int cntTamanho_Mensagem_Curta = 600;

        #region Formatação e regras de campo

        /// <summary>
        /// Formata o campo documento (CNPJ/CPF). Documento vazio vira string vazia.
        /// Estrangeiro não tem a máscara do CNPJ/CPF: é exibido como veio do banco.
        /// </summary>
        public static string Formatar_Documento(string sDocumento_Gravado, bool bEstrangeiro)
        {
            if (string.IsNullOrWhiteSpace(sDocumento_Gravado))
            {
                return string.Empty;
            }

            if (bEstrangeiro)
            {
                return sDocumento_Gravado;
            }

            string sDigitos = Texto.Pegar_Alfanumericos(sDocumento_Gravado);

            // The length is taken after Texto.Pegar_Alfanumericos: 14 matches a CNPJ and 11 a CPF.
            // Any other length is shown as stored rather than forced into a mask.
            if (sDigitos.Length == 14 || sDigitos.Length == 11)
            {
                return sDocumento_Gravado.CALTARIX_Formatar_CNPJ_CPF();
            }

            return sDocumento_Gravado;
        }

        /// <summary>
        /// Destino no exterior: UF igual a EX ou país preenchido que não é o Brasil.
        /// </summary>
        public static bool Eh_Estrangeiro(string sUF, string sPais)
        {
            // A null UF counts as empty. "ex" and " EX " also count as abroad.
            if ((sUF ?? string.Empty).Trim().ToUpper() == "EX")
            {
                return true;
            }

            string sPaisTrim = (sPais ?? string.Empty).Trim().ToUpper();

            // An empty country is not foreign, so a record with no EX UF and no country stays
            // domestic.
            return sPaisTrim != string.Empty && sPaisTrim != "BRASIL";
        }

        /// <summary>Exibe o valor e o destaca em negrito com a cor informativa se for maior que zero; zero fica regular.</summary>
        public static void Exibir_Valor(TextEdit objCampo, decimal dValor)
        {
            objCampo.EditValue = dValor;
            Destacar(objCampo, dValor);
        }

        /// <summary>Liga o destaque de positivo nos campos. Recalcula a cada troca: positivo em negrito com a cor informativa, zero regular.</summary>
        public static void Ligar_Destaque(params TextEdit[] objCampos)
        {
            foreach (TextEdit objCampo in objCampos)
            {
                // Each handler keeps its own field, so a change repaints only the field that
                // raised it.
                TextEdit objAlvo = objCampo;
                Destacar(objAlvo, Valor_Destaque(objAlvo));
                objAlvo.EditValueChanged += delegate { Destacar(objAlvo, Valor_Destaque(objAlvo)); };
            }
        }

        private static decimal Valor_Destaque(TextEdit objCampo)
        {
            // Null, DBNull or text that does not parse counts as 0 and is not highlighted.
            return objCampo.EditValue != null && objCampo.EditValue != DBNull.Value
                && decimal.TryParse(Convert.ToString(objCampo.EditValue), out decimal dValor) ? dValor : 0;
        }

        private static void Destacar(TextEdit objCampo, decimal dValor)
        {
            bool bPositivo = dValor > 0;
            FontStyle eEstilo = bPositivo ? FontStyle.Bold : FontStyle.Regular;
            // The colour is always set, but UseForeColor is on only for a positive value, so zero
            // falls back to the skin's default colour. Appearance and AppearanceReadOnly both
            // change, so a field locked by Travar keeps the highlight.
            objCampo.Properties.Appearance.ForeColor = DXSkinColors.ForeColors.Information;
            objCampo.Properties.Appearance.Options.UseForeColor = bPositivo;
            objCampo.Properties.Appearance.FontStyleDelta = eEstilo;
            objCampo.Properties.AppearanceReadOnly.ForeColor = DXSkinColors.ForeColors.Information;
            objCampo.Properties.AppearanceReadOnly.Options.UseForeColor = bPositivo;
            objCampo.Properties.AppearanceReadOnly.FontStyleDelta = eEstilo;
        }

        /// <summary>Trava ou destrava campos. Travado: não para foco, não edita. Livre: tudo normal.</summary>
        public static void Travar(bool bTravar, params BaseEdit[] objCampos)
        {
            foreach (BaseEdit objCampo in objCampos)
            {
                objCampo.Properties.ReadOnly = bTravar;
                // Locked fields also leave the tab order, so the operator skips them.
                objCampo.TabStop = !bTravar;
            }
        }

        /// <summary>Chave do item selecionado numa lista (CodigoTexto). "-1" vira string vazia.</summary>
        public static string Chave_Lista(ComboBoxEdit objLista)
        {
            string sChave = (objLista.CALTARIX_Pegar_Item()?.Chave ?? string.Empty).Trim();

            // "-1" is treated as no selection, the same as having no item.
            return sChave == "-1" ? string.Empty : sChave;
        }

        /// <summary>Valor de campo que aceita null como 0.</summary>
        public static decimal Valor_Campo(TextEdit objCampo)
        {
            return objCampo.EditValue == null || objCampo.EditValue == DBNull.Value
                || Convert.ToString(objCampo.EditValue).Trim() == string.Empty ? 0 : System.Convert.ToDecimal(objCampo.EditValue);
        }

        /// <summary>Manda o texto do campo para a área de transferência. Campo vazio não toca na área de transferência, para não apagar o que o operador copiou antes.</summary>
        public static void Ligar_Copiar(SimpleButton objBotao, BaseEdit objCampo)
        {
            objBotao.Click += delegate
            {
                string sTexto = (objCampo.Text ?? string.Empty).Trim();

                if (sTexto != string.Empty)
                {
                    // Clipboard.SetText rejects an empty string, so the check also keeps the click
                    // from throwing.
                    Clipboard.SetText(sTexto);
                }
            };
        }

        /// <summary>Copiar só faz sentido com conteúdo: mantém o botão desligado até o campo ter texto.</summary>
        public static void Habilitar_Copiar(SimpleButton objBotao, BaseEdit objCampo)
        {
            // Evaluated only when called. The screen has to call it again whenever the field's
            // text changes.
            objBotao.Enabled = (objCampo.Text ?? string.Empty).Trim() != string.Empty;
        }

        /// <summary>
        /// Seleciona na lista o código informado. Código que não está na lista é incluído,
        /// para a tela nunca esconder o que já estava gravado.
        /// </summary>
        public static void Posicionar_Ou_Incluir(ComboBoxEdit objLista, string sCodigo,
            string sTexto_Se_Ausente)
        {
            sCodigo = (sCodigo ?? string.Empty).Trim();
            objLista.CALTARIX_Posicionar_Item(sCodigo);

            // An empty code is never added. It just leaves the list with no selection.
            if (sCodigo != string.Empty && objLista.SelectedIndex < 0)
            {
                objLista.CALTARIX_Adicionar_Item(sCodigo, sTexto_Se_Ausente);
                // Positions again so the added item becomes the selection.
                objLista.CALTARIX_Posicionar_Item(sCodigo);
            }
        }
        #endregion

        #region Diretivas e retorno

        /// <summary>Confere a diretiva que permite alterar a nota.</summary>
        public static bool Conferir_Diretiva_Alteracao(string sFonte)
        {
            const string cDiretiva_Alterar = "DRTV_NFP_ALTERAR_NOTA";
            clsRestricoes objValida = new clsRestricoes();
            objValida.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, cDiretiva_Alterar);
            return objValida.Validar(string.Empty, string.Empty, sFonte);
        }

        /// <summary>Exibe a exceção para o usuário. Retorna false para que a chamada possa ser usada em condições.</summary>
        public static bool Tratar_Retorno(Exception ex)
        {
            // Runs before any message, so the busy state also ends when there is no error. A null
            // exception returns true.
            Util.Trabalho.Descansar();

            if (ex == null)
            {
                return true;
            }

            if (ex is MensagemInformativa_Exception)
            {
                // More than 8 lines or more than 600 characters opens the long-message window. A
                // warning of 9 short lines still goes there.
                if (ex.Message.Split('\n').Length > cntLinhas_Mensagem_Curta || ex.Message.Length > cntTamanho_Mensagem_Curta)
                {
                    new CALTARIXFormularios().CALTARIX_Exibir_Mensagem_Longa(string.Empty, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    Util.Mensagem.Exibir_Aviso(ex.Message);
                }
            }
            else
            {
                Util.Erros.Processar_Erro(ex);
            }

            return false;
        }
        #endregion

        #region Recalcular impostos (regra na camada de Negócios/SP)

        /// <summary>
        /// Monta os parâmetros do recálculo. Devolve false quando a confirmação é negada,
        /// a diretiva de nota autorizada não é concedida ou a escolha do IPI de devolução
        /// é cancelada (o recálculo não acontece).
        /// </summary>
        public static bool Montar_Parametros_Recalculo(NFP_Negocios.Nota_Fiscal_Propria objNota,
            string sConfirmacao, string sFonte, out Parametros objParametros)
        {
            // Always assigned because it is an out parameter. Callers must ignore it when the
            // method returns false.
            objParametros = new Parametros();

            // The confirmation comes before the database read, so declining costs no query.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sConfirmacao) == DialogResult.No)
            {
                return false;
            }

            bool bNFe_Autorizada;
            bool bDevolucao_Com_IPI;
            string sIPI_Padrao;

            try
            {
                Pegar_Situacao_Recalculo(objNota, out bNFe_Autorizada, out bDevolucao_Com_IPI, out sIPI_Padrao);
            }
            catch (Exception ex)
            {
                // The busy state ends before the error is shown, and the recalculation does not go
                // ahead.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
                return false;
            }

            // The extra directive is checked only for an NFe that is already authorised. Without
            // that directive the recalculation does not happen.
            if (bNFe_Autorizada)
            {
                const string cDiretiva_Recalcular_Autorizada = "DRTV_NFP_RECALCULAR_AUTORIZADA";
                clsRestricoes objValida = new clsRestricoes();
                objValida.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, cDiretiva_Recalcular_Autorizada);

                if (!objValida.Validar(string.Empty, string.Empty, sFonte))
                {
                    return false;
                }

                objParametros.Permitir_NFe_Autorizada = true;
            }

            if (bDevolucao_Com_IPI)
            {
                if (!Escolher_IPI_Devolucao(sIPI_Padrao, out eIPI_Devolucao eModo))
                {
                    return false;
                }

                objParametros.IPI_Devolucao = eModo;
            }
            else
            {
                objParametros.IPI_Devolucao = eIPI_Devolucao.Como_Esta;
            }

            // Asked last, after every step that can cancel. Answering No keeps the current
            // observations and never cancels.
            objParametros.Observacoes = Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                "Substituir as observações atuais pelas apuradas?") == DialogResult.Yes ? eObservacoes.Substituir : eObservacoes.Manter;

            return true;
        }

        /// <summary>Lê a situação da nota na camada de Negócios/SP: NFe já autorizada e devolução com IPI (e o padrão que a filial quer nesse caso).</summary>
        private static void Pegar_Situacao_Recalculo(NFP_Negocios.Nota_Fiscal_Propria objNota, out bool bNFe_Autorizada,
            out bool bDevolucao_Com_IPI, out string sIPI_Padrao)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_uscNota_Fiscal_Propria_Impostos_Recalcular_Situacao");
                objSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota.Cabecalho.Nota_Fiscal.ID);
                objConexao.Carregar_Stored_Procedure(objSP);
                DataTable dtbSituacao = objSP.Retorno_DataSet.Tables[0];
                // An empty result leaves both flags false, so the recalculation runs with no extra
                // directive and with IPI_Devolucao set to Automatico. Only the value 1 counts as
                // true.
                bNFe_Autorizada = dtbSituacao.Rows.Count > 0 && Convert.ToInt32(dtbSituacao.Rows[0]["NFe_Autorizada"]) == 1;
                bDevolucao_Com_IPI = dtbSituacao.Rows.Count > 0 && Convert.ToInt32(dtbSituacao.Rows[0]["Devolucao_Com_IPI"]) == 1;
                sIPI_Padrao = string.Empty;

                if (bDevolucao_Com_IPI)
                {
                    // Read on the same connection before the finally closes it, and only when the
                    // IPI choice will be asked. Trimmed and upper-cased, so the comparison with
                    // "DESPESAS" ignores case and surrounding spaces.
                    sIPI_Padrao = clsParametro.Pegar(objConexao, "ERP_NFE_IPI_DEVOLUCAO", objNota.Cabecalho.Nota_Fiscal.Filial, "TAG").Valor.Trim().ToUpper();
                }
            }
            finally
            {
                if (objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>Pergunta como o IPI da nota de devolução deve ir para a NF-e. O padrão da filial vem primeiro, mas o operador escolhe.</summary>
        private static bool Escolher_IPI_Devolucao(string sIPI_Padrao, out eIPI_Devolucao eModo)
        {
            // Itens is the result for every choice except the Despesas key.
            eModo = eIPI_Devolucao.Tag_ImpostoDevol;
            // Keys are the enum values as text, so the chosen key maps straight back to
            // eIPI_Devolucao.
            string sChaveItens = ((int)eIPI_Devolucao.Tag_ImpostoDevol).ToString();
            string sChaveDespesas = ((int)eIPI_Devolucao.Despesas_Acessorias).ToString();
            const string cTexto_Itens = "IPI devolvido no item (tag impostoDevol da NF-e)";
            const string cTexto_Despesas = "IPI nas despesas acessórias (Art. 254 do RIPI/2010)";

            var lstOpcoes = new List<Dicionario>();

            // Any default other than "DESPESAS", including empty, lists Itens first as the branch
            // default.
            if (sIPI_Padrao == "DESPESAS")
            {
                lstOpcoes.Add(new Dicionario(sChaveDespesas, cTexto_Despesas + " (padrão da filial)"));
                lstOpcoes.Add(new Dicionario(sChaveItens, cTexto_Itens));
            }
            else
            {
                lstOpcoes.Add(new Dicionario(sChaveItens, cTexto_Itens + " (padrão da filial)"));
                lstOpcoes.Add(new Dicionario(sChaveDespesas, cTexto_Despesas));
            }

            CALTARIXFormularios objCALTARIXFormularios = new CALTARIXFormularios();

            // Cancelling, or closing without a choice, returns false, and that cancels the whole
            // recalculation.
            if (!objCALTARIXFormularios.CALTARIX_Exibir_Janela_ComboBoxEdit("IPI da Devolução",
                "Nota de devolução com IPI. Como levar o IPI?", true, lstOpcoes, out Dicionario objOpcao, false)
                || objOpcao == null)
            {
                return false;
            }

            if (objOpcao.Chave == sChaveDespesas)
            {
                eModo = eIPI_Devolucao.Despesas_Acessorias;
            }

            return true;
        }

        /// <summary>Monta o resumo do resultado para o pop-up de confirmação: quais totais mudaram, itens recalculados e avisos a confirmar.</summary>
        public static string Montar_Resumo_Recalculo(Resultado objResultado)
        {
            StringBuilder sbResumo = new StringBuilder();
            sbResumo.AppendLine(string.Format("Recálculo efetuado. Itens recalculados: {0}.", objResultado.Itens_Recalculados));

            Totais objAntes = objResultado.Antes;
            Totais objDepois = objResultado.Depois;

            StringBuilder sbTotais = new StringBuilder();
            Acrescentar_Total(sbTotais, "Produtos", objAntes.Produtos, objDepois.Produtos);
            Acrescentar_Total(sbTotais, "Serviços", objAntes.Servicos, objDepois.Servicos);
            Acrescentar_Total(sbTotais, "Base do ICMS", objAntes.Base_ICMS, objDepois.Base_ICMS);
            Acrescentar_Total(sbTotais, "ICMS", objAntes.ICMS, objDepois.ICMS);
            Acrescentar_Total(sbTotais, "Base do ICMS ST", objAntes.Base_ICMS_ST, objDepois.Base_ICMS_ST);
            Acrescentar_Total(sbTotais, "ICMS ST", objAntes.ICMS_ST, objDepois.ICMS_ST);
            Acrescentar_Total(sbTotais, "Base do IPI", objAntes.Base_IPI, objDepois.Base_IPI);
            Acrescentar_Total(sbTotais, "IPI", objAntes.IPI, objDepois.IPI);
            Acrescentar_Total(sbTotais, "ISS", objAntes.ISS, objDepois.ISS);
            Acrescentar_Total(sbTotais, "ISS retido", objAntes.ISS_Retido, objDepois.ISS_Retido);
            Acrescentar_Total(sbTotais, "PIS", objAntes.PIS, objDepois.PIS);
            Acrescentar_Total(sbTotais, "COFINS", objAntes.COFINS, objDepois.COFINS);
            Acrescentar_Total(sbTotais, "Despesas acessórias", objAntes.Despesas_Acessorias, objDepois.Despesas_Acessorias);
            Acrescentar_Total(sbTotais, "Total da nota", objAntes.Total, objDepois.Total);
            Acrescentar_Total(sbTotais, "Total líquido de retenção", objAntes.Total_Liquido_Retencao, objDepois.Total_Liquido_Retencao);

            sbResumo.AppendLine();

            // Empty means every compared total stayed the same.
            if (sbTotais.Length == 0)
            {
                sbResumo.AppendLine("Nenhum total da nota mudou.");
            }
            else
            {
                sbResumo.AppendLine("Totais que mudaram:");
                sbResumo.Append(sbTotais);
            }

            // Only a positive amount is reported.
            if (objResultado.IPI_Movido_Para_Despesas > 0)
            {
                sbResumo.AppendLine();
                sbResumo.AppendLine(string.Format("IPI levado para as despesas acessórias: R$ {0:N2}.", objResultado.IPI_Movido_Para_Despesas));
            }

            if (objResultado.Duplicatas_Alteradas.Count > 0)
            {
                sbResumo.AppendLine();
                sbResumo.AppendLine("Duplicatas alteradas:");

                foreach (string sDuplicata in objResultado.Duplicatas_Alteradas)
                {
                    sbResumo.AppendLine("   " + sDuplicata);
                }
            }

            if (objResultado.Avisos.Count > 0)
            {
                sbResumo.AppendLine();
                sbResumo.AppendLine("Avisos:");

                foreach (string sAviso in objResultado.Avisos)
                {
                    sbResumo.AppendLine("   " + sAviso);
                }
            }

            // TrimEnd drops the line break left by the last AppendLine.
            return sbResumo.ToString().TrimEnd();
        }

        /// <summary>Acrescenta a linha de um total que mudou; total que ficou igual fica de fora.</summary>
        private static void Acrescentar_Total(StringBuilder sbTotais, string sNome, decimal dAntes, decimal dDepois)
        {
            if (dAntes != dDepois)
            {
                // For example, 1234.5 changing to 1300 gives "   ICMS: de R$ 1,234.50 para R$
                // 1,300.00", using the current culture's separators.
                sbTotais.AppendLine(string.Format("   {0}: de R$ {1:N2} para R$ {2:N2}", sNome, dAntes, dDepois));
            }
        }
        #endregion

        #region Data do movimento de estoque do romaneio

        /// <summary>Preenche data e hora do movimento com a data sugerida do vínculo (ou a atual, quando o retroativo está travado ou não há sugestão), trava os campos conforme a regra e monta o aviso.</summary>
        public static void Configurar_Data_Romaneio(NFP_Negocios.Nota_Fiscal_Propria_Romaneios.Vinculo_Info objInfo,
            DateEdit objData, TimeEdit objHora, MemoEdit objAviso, string sExplicacao)
        {
            // DateTime.MinValue means there is no suggested date. A locked retroactive movement
            // always starts from the current date and time.
            DateTime dtMovimento = objInfo.Trava_Retroativo || objInfo.Data_Sugerida == DateTime.MinValue
                ? DateTime.Now : objInfo.Data_Sugerida;

            objData.EditValue = dtMovimento.Date;
            // The time field gets the full value, but Data_Hora_Romaneio reads back only its time
            // of day.
            objHora.EditValue = dtMovimento;
            // With the retroactive movement locked, the operator cannot change the date or the
            // time.
            Travar(objInfo.Trava_Retroativo, objData, objHora);

            objAviso.Text = objInfo.Trava_Retroativo
                ? "O movimento retroativo de estoque está travado nos parâmetros: o movimento ocorre na data e hora atuais. " + sExplicacao
                : sExplicacao;
        }

        /// <summary>Data e hora do movimento a passar na rotina do romaneio (null quando a rotina decide pela data e hora atuais).</summary>
        public static DateTime? Data_Hora_Romaneio(NFP_Negocios.Nota_Fiscal_Propria_Romaneios.Vinculo_Info objInfo, DateEdit objData, TimeEdit objHora)
        {
            // Returns null when the retroactive movement is locked, even though the fields show a
            // time. The routine then takes the current date and time itself, so the moment shown
            // when the screen was set up is never sent.
            if (objInfo == null || objInfo.Trava_Retroativo) { return null; }

            DateTime? dtData_Tela = objData.EditValue as DateTime?;

            if (dtData_Tela == null) { return null; }

            DateTime? dtHora_Tela = objHora.EditValue as DateTime?;

            // Takes the day from the date field and the time of day from the time field, so a time
            // of 14:30 on the chosen day gives that day at 14:30. An empty time field sends
            // midnight of that day.
            return dtHora_Tela != null ? dtData_Tela.Value.Date.Add(dtHora_Tela.Value.TimeOfDay) : dtData_Tela.Value.Date;
        }

        /// <summary>Erro da data do movimento (não informada ou futura); string vazia quando está correta ou o retroativo está travado.</summary>
        public static string Conferir_Data_Romaneio(NFP_Negocios.Nota_Fiscal_Propria_Romaneios.Vinculo_Info objInfo, DateEdit objData)
        {
            if (objInfo == null || objInfo.Trava_Retroativo) { return string.Empty; }

            DateTime? dtData_Tela = objData.EditValue as DateTime?;

            if (dtData_Tela == null) { return "Informe a data do movimento."; }
            // Only the day is compared, so any time today is accepted.
            if (dtData_Tela.Value.Date > DateTime.Today) { return "A data do movimento não pode ser futura."; }

            return string.Empty;
        }
        #endregion

        #region Vincular OP ao romaneio

        /// <summary>
        /// Busca a OP digitada na tela. Guarda o número na tela formatado para 10 posições.
        /// Devolve o DataSet para a tela ler; false quando a busca falha ou a OP não
        /// é encontrada.
        /// </summary>
        public static bool Buscar_OP_Romaneio(int iFiou_ID, TextEdit objOP, TextEdit objProduto, out DataSet ds)
        {
            ds = null;
            string sOP = (objOP.Text ?? string.Empty).Trim();

            if (sOP == string.Empty)
            {
                Util.Mensagem.Exibir_Aviso("Informe o número da OP.");
                return false;
            }

            // "123" becomes "0000000123". A number of 10 or more characters is searched as typed.
            if (sOP.Length < 10)
            {
                sOP = sOP.PadLeft(10, '0');
            }

            // Written back so the field shows exactly the number sent to the search.
            objOP.Text = sOP;

            ConexaoSqlClient objConexao = null;

            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Stored_Procedure objSP = new Stored_Procedure("sp_uscNota_Fiscal_Propria_Romaneio_Buscar_OP");
                objSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID);
                objSP.Adicionar_Parametro("@pror_docu_numb", SqlDbType.VarChar, sOP);
                objConexao.Carregar_Stored_Procedure(objSP);
                ds = objSP.Retorno_DataSet;
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
                return false;
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }

            // Reached only when the search succeeded, because the catch returns first.
            if (ds.Tables[0].Rows.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Ordem de produção não encontrada.");
                return false;
            }

            DataRow drwOP = ds.Tables[0].Rows[0];
            // Only the first row is shown. The quantity keeps 2 to 6 decimals: 1234.5 shows as
            // 1,234.50 and 0.1234567 as 0.123457, using the current culture's separators.
            objProduto.Text = string.Format("[{0}]-[{1}]   Quantidade {2:#,###,##0.00####}",
                drwOP["Codigo"], drwOP["Produto"], Convert.ToDecimal(drwOP["Quantidade"]));

            return true;
        }
        #endregion
    }
}
