/*
 * Shows an NFe XML for review before transmission, in a tree tab and a raw-text tab, and hands the
 * approved XML, the reason for editing and an XSD-override flag back to the caller through
 * properties. Carregar must run first: it stores the original XML and leiaute, fills both views
 * and validates. Switching tabs keeps the two views in step, and myCarregando keeps the code's own
 * writes from counting as user edits. Confirmar runs a fixed chain of gates before
 * _Fechar_Confirmado sets the results and closes with OK: well-formedness, comparison with the
 * original, locked tags, a required reason, the XSD check, and a confirmation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using CALTARIX.NFe.Schemas.Std;
using BriveVan.Negocios.DFe;

namespace BriveVan.Faturamento.Manutencao_Faturamento
{
    /// <summary>
    /// Revisão do XML antes do envio à SEFAZ. O XML aparece como árvore e como
    /// texto e é editável, para o que o sistema não gera corretamente não travar
    /// a emissão.
    /// </summary>
    public partial class frmEditor_XML_Envio : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set when the user types in the text view after the last load. Tab switching uses it to
        /// decide whether the tree must be rebuilt from the text.
        /// </summary>
        private bool myTexto_Alterado;
        /// <summary>
        /// True while code fills the views, so EditValueChanged and the tab-change handler ignore
        /// those writes.
        /// </summary>
        private bool myCarregando;

        /// <summary>
        /// True only when the user chose to transmit even though the schema check failed.
        /// </summary>
        public bool Ignorar_Validacao_XSD { get; private set; }

        /// <summary>
        /// Kept unchanged after Carregar. Desfazer restores it, and Confirmar compares against it.
        /// </summary>
        private string myXML_Original = string.Empty;
        private string myLeiaute = string.Empty;
        /// <summary>
        /// Caps the lines in the confirmation summary. For example, 45 changes give 30 lines plus
        /// "... e mais 15."
        /// </summary>
        private const int cntMaximo_Linhas_Resumo = 30;

        /// <summary>
        /// Stays empty until confirmation. If the XML is confirmed unchanged, this holds the
        /// original and Motivo stays empty.
        /// </summary>
        public string XML_Editado { get; private set; } = string.Empty;
        public string Motivo { get; private set; } = string.Empty;

        public frmEditor_XML_Envio()
        {
            InitializeComponent();

            // Confirmar is the Ok action. Only _Fechar_Confirmado sets the result properties, so
            // any other way of closing leaves them at their defaults.
            BriveVan.Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, Componentes.Extensoes.ExtXtraForm.eTP_Des.Cancelar, Componentes.Extensoes.ExtXtraForm.eTP_Conf.Ok, () => Confirmar(), true);

            xtraTabControl_XML.SelectedPageChanging += XtraTabControl_XML_SelectedPageChanging;
            // Programmatic loads set myCarregando, so only user typing marks the text as changed.
            memoEdit_XML.EditValueChanged += ((s, e) => { if (!myCarregando) { myTexto_Alterado = true; } });
            simpleButton_Validar.Click += ((s, e) => Validar());
            simpleButton_Desfazer.Click += ((s, e) => Desfazer());
            listBoxControl_Erros.DoubleClick += ((s, e) => Ir_Para_Erro_Selecionado());
        }

        /// <summary>
        /// The eventArgs XML may be null and is then treated as empty. Validating right away shows
        /// the schema errors when the form opens.
        /// </summary>
        public void Carregar(DFe_XML.GerarXML_Revisar_XML_EventArgs eventArgs)
        {
            myXML_Original = eventArgs.XML_Original ?? string.Empty;
            myLeiaute = eventArgs.Leiaute;

            this.Text = "Revisão do XML antes do envio - Nota " + eventArgs.Numero;
            labelControl_Nota.Text = "Nota " + eventArgs.Numero + ", chave de acesso " + eventArgs.Chave_Acesso + ", leiaute " + eventArgs.Leiaute;

            _Carregar_XML(myXML_Original);
            Validar();
        }

        /// <summary>
        /// Both views get the same string and the text flag is cleared. If the tree's Carregar
        /// throws, the exception reaches the caller, and finally still releases myCarregando.
        /// </summary>
        private void _Carregar_XML(string sXML)
        {
            myCarregando = true;
            try
            {
                memoEdit_XML.Text = sXML;
                uscEditor_XML_Envio_Arvore1.Carregar(sXML);
                myTexto_Alterado = false;
            }
            finally
            {
                myCarregando = false;
            }
        }

        /// <summary>
        /// XML atual conforme a aba visível. A árvore só é remontada quando ela foi
        /// realmente mexida.
        /// </summary>
        private string _XML_Atual()
        {
            // The tree is rebuilt only if it is the visible tab and was edited. Otherwise the memo
            // text is used.
            if (xtraTabControl_XML.SelectedTabPage == xtraTabPage_Arvore && uscEditor_XML_Envio_Arvore1.Alterada)
            {
                return uscEditor_XML_Envio_Arvore1.Montar_XML();
            }

            return memoEdit_XML.Text;
        }

        /// <summary>
        /// The handler runs before the page changes, so it can copy the edits of the tab being left
        /// into the other view or cancel the switch.
        /// </summary>
        private void XtraTabControl_XML_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            if (myCarregando)
            {
                return;
            }

            if (e.Page == xtraTabPage_Texto)
            {
                // Da árvore para o texto: só remonta se a árvore foi mexida.
                if (uscEditor_XML_Envio_Arvore1.Alterada)
                {
                    // This rewrites the memo and reloads the tree from the rebuilt XML, so both
                    // views leave from the same text.
                    _Carregar_XML(uscEditor_XML_Envio_Arvore1.Montar_XML());
                }
            }
            else if (e.Page == xtraTabPage_Arvore)
            {
                // Do texto para a árvore: a árvore é recarregada do texto.
                if (!myTexto_Alterado)
                {
                    return;
                }

                // The flag is set inside try so that finally clears it even when parsing fails.
                try
                {
                    myCarregando = true;
                    uscEditor_XML_Envio_Arvore1.Carregar(memoEdit_XML.Text);
                    myTexto_Alterado = false;
                }
                catch (XmlException ex)
                {
                    // Cancelling keeps the user on the text tab with the malformed text intact.
                    // _Ir_Para then puts the caret at the reported position.
                    e.Cancel = true;

                    Util.Mensagem.Exibir_Aviso(string.Format("O texto está mal formado e não pode ser mostrado na árvore. Linha {0}, coluna {1}: {2}",
                        ex.LineNumber, ex.LinePosition, ex.Message), this);

                    _Ir_Para(ex.LineNumber, ex.LinePosition);
                }
                finally
                {
                    myCarregando = false;
                }
            }
        }

        /// <summary>
        /// Any exception from the validator becomes one error entry built with only a message, so
        /// the form keeps working. The list is returned because Confirmar uses the count.
        /// </summary>
        private List<Validador_XSD.Erro_Validacao> Validar()
        {
            List<Validador_XSD.Erro_Validacao> listErros;

            try
            {
                listErros = Validador_XSD.Validar_NFe(_XML_Atual(), myLeiaute);
            }
            catch (Exception ex)
            {
                listErros = new List<Validador_XSD.Erro_Validacao>
                {
                    new Validador_XSD.Erro_Validacao { Mensagem = "Não foi possível validar pelo XSD do leiaute " + myLeiaute + ": " + ex.Message }
                };
            }

            listBoxControl_Erros.Items.Clear();
            if (listErros.Count == 0)
            {
                listBoxControl_Erros.Items.Add("O XML passou na validação pelo schema do leiaute " + myLeiaute + ".");
                groupControl_Validacao.Text = "Validação pelo schema: aprovado";
            }
            else
            {
                foreach (Validador_XSD.Erro_Validacao oErro in listErros)
                {
                    // The error objects are added as items, not text, so Ir_Para_Erro_Selecionado
                    // can cast the selection back and read Linha and Coluna.
                    listBoxControl_Erros.Items.Add(oErro);
                }

                groupControl_Validacao.Text = string.Format("Validação pelo schema: {0} erro(s). Clique duas vezes no erro para ir à linha", listErros.Count);
            }

            return listErros;
        }

        private void Ir_Para_Erro_Selecionado()
        {
            // Skips the plain success string and any error with no line number.
            if (!(listBoxControl_Erros.SelectedItem is Validador_XSD.Erro_Validacao oErro) || oErro.Linha <= 0)
            {
                return;
            }

            xtraTabControl_XML.SelectedTabPage = xtraTabPage_Texto;
            _Ir_Para(oErro.Linha, oErro.Coluna);
        }

        private void _Ir_Para(int iLinha, int iColuna)
        {
            if (iLinha <= 0)
            {
                return;
            }

            // Selecting the text tab fires the changing handler first, so an edited tree is
            // written into the memo before the offset is computed.
            if (xtraTabControl_XML.SelectedTabPage != xtraTabPage_Texto)
            {
                xtraTabControl_XML.SelectedTabPage = xtraTabPage_Texto;
            }

            string sTexto = memoEdit_XML.Text;
            int iPosicao = 0;
            for (int iLinha_Atual = 1; iLinha_Atual < iLinha; iLinha_Atual++)
            {
                int iQuebra = sTexto.IndexOf('\n', iPosicao);
                if (iQuebra < 0)
                {
                    break;
                }

                iPosicao = iQuebra + 1;
            }

            iPosicao = Math.Min(sTexto.Length, iPosicao + Math.Max(0, iColuna - 1));
            memoEdit_XML.Focus();
            memoEdit_XML.SelectionStart = iPosicao;
            memoEdit_XML.SelectionLength = 0;
            memoEdit_XML.ScrollToCaret();
        }

        /// <summary>
        /// Only the XML is reset. The reason text the user typed is left as it is.
        /// </summary>
        private void Desfazer()
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Desfazer todas as alterações e voltar ao XML gerado pelo sistema?", this) != DialogResult.Yes)
            {
                return;
            }

            _Carregar_XML(myXML_Original);
            Validar();
        }

        /// <summary>
        /// The gates run in order, and each refusal returns and leaves the form open. Only a full
        /// pass reaches _Fechar_Confirmado.
        /// </summary>
        private void Confirmar()
        {
            string sXML_Editado = _XML_Atual();

            // Bem-formado antes de qualquer outra coisa: um XML quebrado trava a transmissão.
            try
            {
                // The parsed document is thrown away. The call is only a well-formedness check,
                // and its exception gives the error position.
                XDocument.Parse(sXML_Editado);
            }
            catch (XmlException ex)
            {
                Util.Mensagem.Exibir_Aviso(string.Format("O XML está mal formado. Linha {0}, coluna {1}: {2}",
                    ex.LineNumber, ex.LinePosition, ex.Message), this);

                _Ir_Para(ex.LineNumber, ex.LinePosition);
                return;
            }

            List<DFe_XML_Comparacao.Mudanca> listMudancas = DFe_XML_Comparacao.Comparar(myXML_Original, sXML_Editado);
            // With no differences, the original is sent as is, so no reason or XSD override is
            // recorded.
            if (listMudancas.Count == 0)
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("O XML não foi alterado. Confirma a transmissão da nota com o XML gerado pelo sistema?", this) != DialogResult.Yes)
                {
                    return;
                }

                _Fechar_Confirmado(myXML_Original, string.Empty, false);
                return;
            }

            // Tags de identificação mudaram: a chave de acesso e a ligação do XML com a nota deixam de bater.
            List<DFe_XML_Comparacao.Mudanca> listTravadas = listMudancas.Where(x => x.Travada).ToList();
            if (listTravadas.Count > 0)
            {
                Util.Mensagem.Exibir_Aviso("Estas tags formam a chave de acesso ou ligam o XML à nota, e não podem mudar. Desfaça a alteração delas para seguir:\n\n" + string.Join("\n", listTravadas.Select(x => x.Caminho + ": " + x.Antes_Depois)), this);
                return;
            }

            // Trim means a reason of only whitespace is rejected like an empty one.
            string sMotivo = memoEdit_Motivo.Text.Trim();
            if (sMotivo.Length == 0)
            {
                Util.Mensagem.Exibir_Aviso("Informe o motivo da edição do XML. Ele fica no log da nota.", this);
                memoEdit_Motivo.Focus();
                return;
            }

            Componentes.CALTARIXFormularios.CALTARIXFormularios oCALTARIXFormularios = new Componentes.CALTARIXFormularios.CALTARIXFormularios();
            bool bIgnorar_XSD = false;

            // Reprovar o XSD não proíbe o envio: o schema local do leiaute pode estar desatualizado.
            List<Validador_XSD.Erro_Validacao> listErros = Validar();
            if (listErros.Count > 0)
            {
                string sAviso_XSD = string.Format("O XML editado não passou na validação pelo schema do leiaute {0}, que está no sistema ({1} erro(s), listados na tela).\n\n",
                    myLeiaute, listErros.Count) +
                    "Esse schema pode estar desatualizado em relação ao UniNFe e à SEFAZ. Se você tem certeza da correção, dá para transmitir mesmo assim. Os erros ficam registrados no log da nota, e a SEFAZ continua podendo rejeitar.";

                if (!oCALTARIXFormularios.CALTARIX_Exibir_Confirmacao_Critica("XML reprovado pelo schema", sAviso_XSD))
                {
                    return;
                }

                bIgnorar_XSD = true;
            }

            string sResumo = _Montar_Resumo(listMudancas);

            // Mudança em impostos e valores pede confirmação reforçada.
            if (listMudancas.Any(x => x.Sensivel))
            {
                string sAviso_Sensivel = sResumo + "\n\nAs alterações marcadas com (*) mudam valor ou tributo. O DANFE, o SPED e os relatórios continuam mostrando o que está gravado na nota. Se o errado for a nota, cancele aqui e corrija a nota pelo sistema antes de transmitir.";

                if (!oCALTARIXFormularios.CALTARIX_Exibir_Confirmacao_Critica("Alteração de valor ou tributo no XML", sAviso_Sensivel))
                {
                    return;
                }
            }
            else if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sResumo + "\n\nConfirma a transmissão da nota com estas alterações?", this) != DialogResult.Yes)
            {
                return;
            }

            _Fechar_Confirmado(sXML_Editado, sMotivo, bIgnorar_XSD);
        }

        private string _Montar_Resumo(List<DFe_XML_Comparacao.Mudanca> listMudancas)
        {
            System.Text.StringBuilder oSB = new System.Text.StringBuilder();
            oSB.AppendLine(string.Format("{0} alteração(ões) no XML:", listMudancas.Count));

            foreach (DFe_XML_Comparacao.Mudanca oMudanca in listMudancas.Take(cntMaximo_Linhas_Resumo))
            {
                // Any type other than Incluida or Excluida is shown as Alterada.
                string sTipo = oMudanca.Tipo == DFe_XML_Comparacao.eTipo_Mudanca.Incluida ? "Incluída" :
                               oMudanca.Tipo == DFe_XML_Comparacao.eTipo_Mudanca.Excluida ? "Excluída" : "Alterada";

                oSB.AppendLine((oMudanca.Sensivel ? "(*) " : string.Empty) + sTipo + ": " + oMudanca.Caminho + ": " + oMudanca.Antes_Depois);
            }

            if (listMudancas.Count > cntMaximo_Linhas_Resumo)
            {
                oSB.AppendLine(string.Format("... e mais {0}. Todas ficam no log da nota.", listMudancas.Count - cntMaximo_Linhas_Resumo));
            }

            // TrimEnd removes the line break left by the last AppendLine, so callers can append
            // their own text after it.
            return oSB.ToString().TrimEnd();
        }

        /// <summary>
        /// The properties are set before DialogResult and Close, so the caller reads the final
        /// values once ShowDialog returns OK.
        /// </summary>
        private void _Fechar_Confirmado(string sXML, string sMotivo, bool bIgnorar_XSD)
        {
            XML_Editado = sXML;
            Motivo = sMotivo;
            Ignorar_Validacao_XSD = bIgnorar_XSD;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
