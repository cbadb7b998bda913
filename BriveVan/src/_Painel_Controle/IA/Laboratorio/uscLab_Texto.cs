/*
 * Loads a product's technical description, or any typed or pasted text, into the origin box and
 * runs AI actions on it from that box's context menu. The draw button fills the lookup with random
 * products, and picking one loads its description and clears the previous answer. Each time the
 * menu opens, the AI items are removed and added again. Each item calls Executar with a fixed
 * prompt, a translation prompt with the language filled in, or an instruction the user types.
 * Executar sends the selection, or the whole text, through Barra.Perguntar and writes a header
 * plus the answer or the error into the read-only answer box. The owner must set Barra first;
 * without it the actions do nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Threading.Tasks;
using BriveVan.Componentes;
using BriveVan.Negocios;
using BriveVan.Negocios.IA;

namespace BriveVan._Painel_Controle.IA.Laboratorio
{
    /// <summary>
    /// Aba de texto do laboratório. Aplica ações de IA, pelo menu de contexto,
    /// a um texto longo, digitado ou colado.
    /// </summary>
    public partial class uscLab_Texto : DevExpress.XtraEditors.XtraUserControl
    {
        #region Propriedades

        /// <summary>Barra dona das abas. Sem ela o uscLab_Texto não sabe chamar a IA.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public uscLab_Barra Barra { get; set; }

        #endregion

        #region Variáveis Locais

        /// <summary>Origem informada na chamada da IA.</summary>
        private const string cntOrigem = "Laboratório IA - Texto";

        /// <summary>Prompts das ações de IA.</summary>
        private const string cntTraduzir = "Traduza o texto do usuário para {0}. Mantenha como estão os termos técnicos sem tradução consagrada, as medidas, as normas e os códigos. Devolva só a tradução, sem comentários.";
        private const string cntResumir = "Resuma o texto do usuário em português, em no máximo cinco linhas, preservando os dados técnicos mais importantes (material, medidas, normas, aplicação). Devolva só o resumo, sem comentários.";
        private const string cntCorrigir = "Corrija a ortografia, a acentuação, a pontuação e a gramática do texto do usuário, em português. Não mude o sentido, os termos técnicos, as medidas nem a quebra de linhas. Devolva só o texto corrigido, sem comentários.";
        private const string cntFormal = "Reescreva o texto do usuário em português, em tom formal e comercial, adequado a uma proposta para cliente. Preserve todos os dados técnicos. Devolva só o texto reescrito, sem comentários.";
        /// <summary>
        /// Braces here are literal, because only cntTraduzir goes through string.Format, with {0}
        /// as its one placeholder.
        /// </summary>
        private const string cntExtrair = "Extraia os atributos técnicos do texto do usuário. Devolva somente um objeto JSON válido, sem comentários e sem bloco de código, no formato {\"atributos\": [{\"nome\": \"...\", \"valor\": \"...\", \"unidade\": \"...\"}]}. Use unidade vazia quando não houver. Não invente atributo que não está no texto.";

        /// <summary>Marca dos itens que a aba acrescenta ao menu, para tirar nas próximas vezes.</summary>
        private const string cntMarca_Menu = "Laboratorio_IA";
        /// <summary>
        /// Supplies the text-entry window that Instrucao_Livre opens.
        /// </summary>
        BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios myFormularios = null;

        #endregion

        #region Construtor e Eventos

        public uscLab_Texto()
        {
            InitializeComponent();

            // Must come after InitializeComponent, which is where the components container it
            // receives is created.
            myFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios(components);

            /// <summary>sorteia produtos que tenham descrição técnica longa</summary>
            this.simpleButton_Carregar_Produtos.Click += (s, e) => this.Carregar_Produtos();

            /// <summary>traz a descrição técnica do produto escolhido</summary>
            this.lookUpEdit_Produto.EditValueChanged += (s, e) => this.Abrir_Produto();

            /// <summary>acrescenta as ações de IA e tira a marca da repetição anterior
            ///
            /// O evento BeforeShowMenu dispara em toda abertura do menu, então os itens
            /// novos não podem se acumular a cada clique direito.
            /// </summary>
            this.memoEdit_Origem.Properties.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.MemoEdit_Origem_BeforeShowMenu);
        }

        #endregion

        #region Produtos

        /// <summary>Sorteia produtos com descrição técnica grande para a comparação.</summary>
        private void Carregar_Produtos()
        {
            CALTARIX.ConexaoSqlClient objCon = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // Picks up to 200 products whose technical description is over 800 bytes. ORDER BY
                // NEWID() returns a different random set on each click, and the tamanho column
                // fills the lookup's character column.
                DataSet myDataSet = objCon.Carregar_DataSet("SELECT TOP 200 prod_pkey, prod_desc, DATALENGTH(prod_desc_tecn) AS tamanho FROM Product WHERE DATALENGTH(prod_desc_tecn) > 800 ORDER BY NEWID()");
                objCon.Fechar();

                this.lookUpEdit_Produto.Properties.DataSource = myDataSet.Tables[0];
                // Clearing the value fires EditValueChanged, but Abrir_Produto returns at once on
                // null, so the origin box keeps its current text.
                this.lookUpEdit_Produto.EditValue = null;

                // Ends the busy state before the popup opens, so the user can pick from the new
                // list right away.
                Util.Trabalho.Descansar();
                this.lookUpEdit_Produto.ShowPopup();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro_Flyout(ex, this);
            }
            finally
            {
                Util.Trabalho.Descansar();
                // Closes the connection only if it is still open, which happens when the query
                // threw before Fechar ran.
                if (objCon != null && objCon.Estado_Conexao == ConnectionState.Open) objCon.Fechar();
            }
        }

        /// <summary>Traz a descrição técnica do produto escolhido como texto de origem.
        ///
        /// Sem filtro de empresa: é um teste de laboratório sobre o catálogo inteiro.
        /// </summary>
        private void Abrir_Produto()
        {
            // The lookup may be empty, either after a new draw or because nothing was chosen yet.
            if (this.lookUpEdit_Produto.EditValue == null || this.lookUpEdit_Produto.EditValue == DBNull.Value) return;

            CALTARIX.ConexaoSqlClient objCon = null;
            try
            {
                objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // Doubles single quotes so that a code containing an apostrophe stays inside the
                // SQL string literal.
                string sCodigo = this.lookUpEdit_Produto.EditValue.ToString().Replace("'", "''");
                DataSet myDataSet = objCon.Carregar_DataSet("SELECT prod_desc_tecn FROM Product WHERE prod_pkey = '" + sCodigo + "'");
                objCon.Fechar();

                // A code with no matching row gives an empty origin. A NULL description also gives
                // an empty string, because DBNull.ToString returns one.
                this.memoEdit_Origem.Text = myDataSet.Tables[0].Rows.Count == 0 ? string.Empty : myDataSet.Tables[0].Rows[0]["prod_desc_tecn"].ToString();
                // Clears the answer so it never shows a result for a different product.
                this.memoEdit_Resposta.Text = string.Empty;
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro_Flyout(ex, this);
            }
            finally
            {
                if (objCon != null && objCon.Estado_Conexao == ConnectionState.Open) objCon.Fechar();
            }
        }

        #endregion

        #region Menu de Ações de IA

        /// <summary>Mostra as ações de IA junto do menu padrão do campo de origem.</summary>
        private void MemoEdit_Origem_BeforeShowMenu(object sender, DevExpress.XtraEditors.Controls.BeforeShowMenuEventArgs e)
        {
            /// <summary>tira os itens da repetição anterior antes de montar os novos</summary>
            for (int i1 = e.Menu.Items.Count - 1; i1 >= 0; i1--)
            {
                // Only items tagged with the mark are removed. string.Equals(object) is false for
                // null or non-string tags, so the memo's standard items stay. The loop runs
                // backwards so RemoveAt does not shift indexes it has yet to visit.
                if (cntMarca_Menu.Equals(e.Menu.Items[i1].Tag))
                    e.Menu.Items.RemoveAt(i1);
            }

            DevExpress.Utils.Menu.DXSubMenuItem itemTraduzir = new DevExpress.Utils.Menu.DXSubMenuItem("IA - Traduzir para") { BeginGroup = true };
            foreach (string sIdioma_Item in new string[] { "inglês", "espanhol", "português do Brasil" })
            {
                // Each handler keeps its own language. For example, "inglês" gives the action
                // "Traduzir para inglês" and the prompt "Traduza o texto do usuário para
                // inglês...".
                string sIdioma = sIdioma_Item;
                itemTraduzir.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(sIdioma, async (s, a) => await this.Executar("Traduzir para " + sIdioma, string.Format(cntTraduzir, sIdioma))));
            }

            DevExpress.Utils.Menu.DXMenuItem[] itensIA = new DevExpress.Utils.Menu.DXMenuItem[]
            {
                itemTraduzir,
                new DevExpress.Utils.Menu.DXMenuItem("IA - Resumir", async (s, a) => await this.Executar("Resumir", cntResumir)),
                new DevExpress.Utils.Menu.DXMenuItem("IA - Corrigir ortografia e gramática", async (s, a) => await this.Executar("Corrigir", cntCorrigir)),
                new DevExpress.Utils.Menu.DXMenuItem("IA - Reescrever em tom formal", async (s, a) => await this.Executar("Reescrever formal", cntFormal)),
                new DevExpress.Utils.Menu.DXMenuItem("IA - Extrair atributos técnicos (JSON)", async (s, a) => await this.Executar("Extrair atributos", cntExtrair)),
                new DevExpress.Utils.Menu.DXMenuItem("IA - Instrução livre...", async (s, a) => await this.Instrucao_Livre())
            };

            // Only the top-level items get the tag. The language entries are removed along with
            // their parent submenu.
            foreach (DevExpress.Utils.Menu.DXMenuItem itemIA in itensIA)
            {
                itemIA.Tag = cntMarca_Menu;
                e.Menu.Items.Add(itemIA);
            }
        }

        /// <summary>Pede a instrução numa janela de texto e executa com ela.</summary>
        private async Task Instrucao_Livre()
        {
            string sInstrucao = string.Empty;

            // A false return means the window was cancelled; sInstrucao comes back through ref.
            if (!this.myFormularios.CALTARIX_Exibir_Janela_MemoEdit("Instrução livre", "Escreva o que o modelo deve fazer com o texto. Ela vai como instrução de sistema, e o texto vai como pergunta.", true, ref sInstrucao))
                return;

            // An instruction that is blank or only whitespace is not sent.
            if (string.IsNullOrWhiteSpace(sInstrucao)) return;

            await this.Executar("Instrução livre", sInstrucao);
        }

        /// <summary>Manda o trecho selecionado, ou o texto todo se não houver seleção, pela barra.</summary>
        private async Task Executar(string sAcao, string sInstrucao)
        {
            try
            {
                // Without a Barra, nothing is sent and the answer box is left as it was.
                if (this.Barra == null) return;

                // Any selection, even a single character, limits the action to that part. With no
                // selection the whole text is sent, even if it is empty.
                bool bTrecho = this.memoEdit_Origem.SelectionLength > 0;
                string sTexto = bTrecho ? this.memoEdit_Origem.SelectedText : this.memoEdit_Origem.Text;

                Dictionary<string, object> dicExtras = new Dictionary<string, object>();
                dicExtras["acao"] = sAcao;
                dicExtras["trecho_selecionado"] = bTrecho;
                // Sends the product currently chosen in the lookup, trimmed. It is sent even if
                // the origin text has since been edited or replaced, and it is an empty string
                // when no product is chosen.
                dicExtras["produto"] = this.lookUpEdit_Produto.EditValue != null && this.lookUpEdit_Produto.EditValue != DBNull.Value ? this.lookUpEdit_Produto.EditValue.ToString().Trim() : string.Empty;

                // Stays visible while Perguntar is awaited.
                this.memoEdit_Resposta.Text = "Aguardando o provedor...";

                Resposta_IA objResposta = await this.Barra.Perguntar(sInstrucao, sTexto, cntOrigem, dicExtras);

                // A null answer clears the placeholder and writes nothing else.
                if (objResposta == null)
                {
                    this.memoEdit_Resposta.Text = string.Empty;
                    return;
                }

                List<string> lstLinhas = new List<string>();
                lstLinhas.Add(string.Format("Ação: {0} ({1}, {2:N0} caracteres).", sAcao, bTrecho ? "trecho selecionado" : "texto todo", sTexto.Length));
                lstLinhas.Add("Instrução: " + sInstrucao);
                lstLinhas.Add(string.Empty);

                if (objResposta.Sucesso)
                {
                    lstLinhas.Add(objResposta.Texto);
                    // A warning from the provider is added after a blank line, below the answer
                    // text.
                    if (objResposta.Aviso.Length > 0)
                    {
                        lstLinhas.Add(string.Empty);
                        lstLinhas.Add(objResposta.Aviso);
                    }
                }
                else
                {
                    // A failed call still shows the header and instruction, followed by the
                    // provider's error.
                    lstLinhas.Add("A chamada falhou. Motivo:");
                    lstLinhas.Add(objResposta.Erro);
                }

                this.memoEdit_Resposta.Text = string.Join(Environment.NewLine, lstLinhas);
            }
            catch (System.Exception ex)
            {
                // The menu handlers are async lambdas, so this catch keeps exceptions from
                // escaping them. The answer box is not reset here and can still show the
                // placeholder.
                Util.Erros.Processar_Erro_Flyout(ex, this);
            }
        }

        #endregion
    }
}
