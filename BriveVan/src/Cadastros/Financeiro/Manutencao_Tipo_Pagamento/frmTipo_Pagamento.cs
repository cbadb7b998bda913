/*
 * Edits one payment type in a single dialog. Carregar opens a short-lived connection, fills the
 * lookup combos from a stored procedure, asks the cadastro for a new or existing type and copies
 * it onto the editors through Escrever_Tela. While the user edits, three combos copy the screen
 * back into the shared type through Ler_Tela and refresh the divergence list that the cadastro
 * computes. Salvar runs the required-field check, Ler_Tela and the cadastro's validation, asks for
 * confirmation, then writes through a second short-lived connection and closes with OK. myCadastro
 * holds the type between these steps, and myCarregando stops screen writes from echoing back into
 * it.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios.Financeiro.Tipo_Pagamento;
using BriveVan.Objetos;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Tipo_Pagamento
{
    /// <summary>
    /// Formulário único da manutenção do tipo de pagamento. Reúne tudo que a tabela
    /// Tipo_Pagamento guarda: identificação, modalidade, NF-e, cartão e financeiro.
    /// </summary>
    public class frmTipo_Pagamento : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds a connection only during Carregar and Salvar; otherwise Conexao is null.
        /// </summary>
        private Negocios.Financeiro.Tipo_Pagamento.Cadastro_Tipo_Pagamento myCadastro =
                      new Negocios.Financeiro.Tipo_Pagamento.Cadastro_Tipo_Pagamento(Util.Sessao.Sessao_Atual);

        /// <summary>
        /// Valor fixo no combo da NF-e para "não informado". Este valor grava nulo.
        /// </summary>
        private const int cntSem_tPag = -1;
        /// <summary>
        /// True while Escrever_Tela is filling the editors.
        /// </summary>
        private bool myCarregando = false;

        #region Propriedades

        /// <summary>
        /// Empty means a new type in Carregar. After a save it holds the saved ID.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Texto com a confirmação do que foi feito na gravação, para o acionador exibir.
        /// </summary>
        public string Mensagem_Gravacao { get; private set; } = string.Empty;

        #endregion

        #region Construtor

        /// <summary>
        /// InitializeComponent must run first so that Inicializar_Componentes finds the designer's
        /// editors. Only the fixed combo items are added here; the database lists wait for
        /// Carregar.
        /// </summary>
        public frmTipo_Pagamento()
        {
            InitializeComponent();
            Inicializar_Componentes();

            // A new record starts at the ID field. An existing one starts at Nome, because its ID
            // is read-only.
            Shown += (s, e) =>
                {
                    // Inclusao is read only when the form is first shown, so it reflects whatever
                    // Novo or Carregar set up in Carregar before that.
                    if (myCadastro.Inclusao)
                        textEdit_ID.Focus();
                    else
                        textEdit_Nome.Focus();
                };
        }

        #endregion

        #region Métodos de Inicialização

        /// <summary>
        /// Runs once, from the constructor. It wires the OK action to Salvar, registers the
        /// required editors, sets the numeric masks, fills the combos whose items never change and
        /// attaches the change handlers.
        /// </summary>
        private void Inicializar_Componentes()
            {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Salvar, false);

            // Identificação obrigatória.
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_ID, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Sigla, "");
            // Called here with false right after the controls are registered. Salvar later calls
            // it with no argument and stops when it returns false.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);

            // Plano de contas: pode ficar vazio.
            caltarixFiltro_Plano_Contas.CALTARIX_Permitir_Opcao_Todos = true;

            // Whole days, up to three digits.
            textEdit_Compensacao.CALTARIX_Ajustar_Campo_Numerico(true, "##0");
            // Two decimals. For example, 2.5 shows as 2.50.
            textEdit_Taxa.CALTARIX_Ajustar_Campo_Numerico(true, "#0.00");

            // Uso nas parcelas (Tipo_Uso na tabela)
            imageComboBoxEdit_Uso_Parcelas.Properties.Items.Add(new ImageComboBoxItem("Qualquer parcela", 1, -1));
            // The values are the eTipo_Uso numbers that Escrever_Tela and Ler_Tela cast. They
            // start at 1, which leaves 0 free for the empty selection.
            imageComboBoxEdit_Uso_Parcelas.Properties.Items.Add(new ImageComboBoxItem("Só parcelas à prazo", 2, -1));
            imageComboBoxEdit_Uso_Parcelas.Properties.Items.Add(new ImageComboBoxItem("Só parcelas à vista", 3, -1));

            // Usar em (Uso_Pagar_Receber na tabela)
            imageComboBoxEdit_Usar_Em.Properties.Items.Add(new ImageComboBoxItem("Pagar e receber", 0, -1));
            // These values 0 to 2 are the eUso_Pagar_Receber numbers, and 0 is a real choice here.
            // This combo has no change handler, so an edit reaches the type only at the next
            // Ler_Tela.
            imageComboBoxEdit_Usar_Em.Properties.Items.Add(new ImageComboBoxItem("Só contas a receber", 1, -1));
            imageComboBoxEdit_Usar_Em.Properties.Items.Add(new ImageComboBoxItem("Só contas a pagar", 2, -1));

            // Modalidade: a ordem do enum é a ordem em que aparece o combo.
            foreach (var objModalidade in Enum.GetValues(typeof(Cadastro_Tipo_Pagamento.eModalidade)).Cast<Cadastro_Tipo_Pagamento.eModalidade>())
            {
                // Each value is the enum's int, which Modalidade_Escolhida casts back. The text
                // comes from Descrever_Modalidade.
                imageComboBoxEdit_Modalidade.Properties.Items.Add(new ImageComboBoxItem(
                    Cadastro_Tipo_Pagamento.Descrever_Modalidade(objModalidade), (int)objModalidade, -1));
            }

            // Meio de pagamento da NF-e.
            imageComboBoxEdit_tPag.Properties.Items.Add(new ImageComboBoxItem("Não informado (a nota sai como 99 - Outros)", cntSem_tPag, -1));
            // Each pair is the NF-e code as Key and its text as Value.
            foreach (var objPar in Cadastro_Tipo_Pagamento.Lista_tPag())
            {
                // The code itself becomes the item value, so tPag_Escolhido returns it unchanged.
                // No code in this list may equal cntSem_tPag, because that item is added first and
                // means no code.
                imageComboBoxEdit_tPag.Properties.Items.Add(new ImageComboBoxItem(objPar.Value, objPar.Key, -1));
            }

            // Only these three combos react at once. The other fields reach the type at the next
            // Ler_Tela.
            imageComboBoxEdit_Modalidade.EditValueChanged += (s, e) => Mudou_Modalidade();
            // Mudou_tPag may show a warning, then ends in Mudou_Campo like the usage combo.
            imageComboBoxEdit_tPag.EditValueChanged += (s, e) => Mudou_tPag();

            // This rereads the whole screen and refreshes the divergences. Unlike
            // Mudou_Modalidade, it does not rewrite the editors.
            imageComboBoxEdit_Uso_Parcelas.EditValueChanged += (s, e) => Mudou_Campo();
            }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Abre a conexão, traz as listas e o tipo. Devolve false quando o aviso é informativo
        /// — nesse caso nem chega a desenhar a tela.
        /// </summary>
        public bool Carregar()
            {
            // Declared outside the try so the finally can close it. It stays null if the
            // constructor throws.
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // Lists must be loaded before Escrever_Tela. The administradora and movement
                // combos can only show a stored ID that is already among their items.
                Carregar_Listas(objConexao);

                // The cadastro reads the record through this connection, so it must be set before
                // Novo or Carregar.
                myCadastro.Conexao = objConexao;

                Exception objException;

                // A blank or whitespace-only ID is treated as a new type.
                if (string.IsNullOrWhiteSpace(ID))
                    objException = myCadastro.Novo();
                else
                {
                    objException = myCadastro.Carregar(ID);

                    // An informational result returns false without drawing the screen. The
                    // finally still closes the connection. Any other exception is rethrown to the
                    // caller.
                    if (objException is MensagemInformativa_Exception)
                        return false;
                }

                // On the Novo path, any non-null exception, informational or not, is rethrown
                // here.
                if (objException != null)
                    throw objException;

                // Reached only with a ready type and filled lists. It also fills the divergence
                // memo.
                Escrever_Tela();

                return true;
            }
            finally
            {
                // Checked for Open, so a connection that never opened is not closed.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                // Clears the connection even on failure, so the cadastro never keeps a closed
                // connection between loads and saves.
                myCadastro.Conexao = null;
            }
            }

        /// <summary>
        /// Fills the two movement combos and the administradora combo from one stored procedure,
        /// then loads the account plan lookup. The three combos are cleared first, so a repeated
        /// call does not duplicate their items.
        /// </summary>
        private void Carregar_Listas(ConexaoSqlClient objConexao)
        {
            // Uma stored devolve as duas listas: movimentos financeiros e administradoras de cartão.
            Stored_Procedure objSP = new Stored_Procedure("sp_frmTipo_Pagamento_Carregar_Listas");
            // The result comes back as a DataSet. The code relies on table 0 holding the movements
            // and table 1 the administradoras.
            objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.eRetorno_DataSet);

            // Both combos get the same list. The fee movement and the write-off movement are then
            // chosen independently.
            foreach (ImageComboBoxEdit objCombo in new ImageComboBoxEdit[] { imageComboBoxEdit_Taxa_Movimento, imageComboBoxEdit_Baixa_Movimento })
            {
                objCombo.Properties.Items.Clear();
                // The "Nenhum" item carries an empty string. Texto() and the trimmed IDs in
                // Escrever_Tela also yield an empty string for no selection, so the two match.
                objCombo.Properties.Items.Add(new ImageComboBoxItem("Nenhum", string.Empty, -1));

                // Table 0 holds the movements and fills both combos. Inactive rows stay listed and
                // marked, so a type that still points to one can show it.
                foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    // For example, a row with code 12, description Tarifa and Ativo false shows as
                    // "12 - Tarifa (inativo)". Convert.ToBoolean throws on DBNull, so Ativo must
                    // not be null.
                    string sDescricao = string.Format("{0} - {1}", objRow["mofi_code"], objRow["mofi_desc"]) + (Convert.ToBoolean(objRow["Ativo"]) ? string.Empty : " (inativo)");

                    // The value is the key as text. It is compared to the trimmed IDs set in
                    // Escrever_Tela.
                    objCombo.Properties.Items.Add(new ImageComboBoxItem(sDescricao, objRow["mofi_pkey"].ToString(), -1));
                }
            }

            // Like the movements, this list starts with an empty-string item, so an empty
            // Administradora_Cartao_ID selects "Nenhuma".
            imageComboBoxEdit_Administradora.Properties.Items.Clear();
            imageComboBoxEdit_Administradora.Properties.Items.Add(new ImageComboBoxItem("Nenhuma", string.Empty, -1));

            // No inactive marking is applied to these rows. The key is turned into text to match
            // the trimmed ID written by Escrever_Tela.
            foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[1].Rows)
            {
                imageComboBoxEdit_Administradora.Properties.Items.Add(new ImageComboBoxItem(string.Format("{0} - {1}", objRow["crca_code"], objRow["crca_desc"]), objRow["crca_pkey"].ToString(), -1));
            }

            // The list is restricted to Pagar_e_Receber. It uses the open connection, so it must
            // run before the finally in Carregar closes it.
            caltarixFiltro_Plano_Contas.CALTARIX_Carregar(objConexao, CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Pagar_e_Receber);

            // Set after loading, so an empty plan shows "Nenhum".
            caltarixFiltro_Plano_Contas.CALTARIX_Controle_SearchLookUpEdit.Properties.NullText = "Nenhum";
        }

        #endregion

        #region Métodos de Eventos

        /// <summary>
        /// Tela ← tipo.
        /// </summary>
        private void Escrever_Tela()
            {
            // Handlers on the combos return early while this flag is set. Without it, each
            // EditValue assignment below would run Ler_Tela on a half-written screen and overwrite
            // the type. The finally clears it even when a write throws.
            myCarregando = true;

            try
            {
                // This is the same object that Ler_Tela writes into; nothing is copied.
                clsTipo_Pagamento objTipo = myCadastro.Tipo;

                // Stored text is trimmed for display. On inclusion, the trimmed text is also what
                // Ler_Tela writes back.
                textEdit_ID.Text = objTipo.ID.Trim();

                // Em alteração o ID é a chave, então não pode editar.
                textEdit_ID.Properties.ReadOnly = !myCadastro.Inclusao;
                // Also drops the read-only ID from the tab order.
                textEdit_ID.TabStop = myCadastro.Inclusao;

                checkEdit_Ativo.Checked = objTipo.Ativo;
                textEdit_Nome.Text = objTipo.Nome.Trim();
                textEdit_Sigla.Text = objTipo.Sigla.Trim();

                // A Nenhum usage shows as no selection. Ler_Tela turns that empty selection back
                // into 0.
                imageComboBoxEdit_Uso_Parcelas.EditValue = objTipo.Tipo_Uso == clsTipo_Pagamento.eTipo_Uso.Desconhecido ? (object)null : (int)objTipo.Tipo_Uso;
                // There is no special case here: 0 selects the "Pagar e receber" item.
                imageComboBoxEdit_Usar_Em.EditValue = (int)objTipo.Uso_Pagar_Receber;
                checkEdit_Uso_Consumidor.Checked = objTipo.Uso_Consumidor;

                // The value is derived from the type's current fields each time. After
                // Aplicar_Modalidade, the combo shows what those fields now imply.
                imageComboBoxEdit_Modalidade.EditValue = (int)Cadastro_Tipo_Pagamento.Pegar_Modalidade(objTipo);
                // A null code selects the cntSem_tPag item, since the combo has no empty entry for
                // it.
                imageComboBoxEdit_tPag.EditValue = objTipo.NFe_tPag_Codigo ?? cntSem_tPag;
                // Trim is called on each of these string fields, so none of them may be null. The
                // trimmed text equals an item value from Carregar_Listas.
                imageComboBoxEdit_Administradora.EditValue = objTipo.Administradora_Cartao_ID.Trim();

                // Numbers go in as EditValue, and the masks set in Inicializar_Componentes format
                // them.
                textEdit_Compensacao.EditValue = objTipo.Dias_Compensacao;
                checkEdit_Embute_Compensacao.Checked = objTipo.Embute_Compensacao;
                textEdit_Taxa.EditValue = objTipo.Taxa_Percentual;

                // An empty movement ID selects the "Nenhum" item added in Carregar_Listas.
                imageComboBoxEdit_Taxa_Movimento.EditValue = objTipo.Taxa_Movimento_Financeiro_ID.Trim();
                imageComboBoxEdit_Baixa_Movimento.EditValue = objTipo.Baixa_Movimento_Financeiro_ID.Trim();
                caltarixFiltro_Plano_Contas.CALTARIX_Controle_SearchLookUpEdit.EditValue = Nulo_Se_Vazio(objTipo.Plano_Contas_ID);

                checkEdit_Imprime_Promissoria.Checked = objTipo.Imprime_Promissoria;
            } finally
            {
                myCarregando = false;
            }

            // This runs after the flag is cleared. It reads only the type, not the editors, so it
            // shows the divergences of what was just written.
            Atualizar_Divergencias();
            }

        /// <summary>
        /// Tela → tipo, antes do Validar do cadastro e do Gravar.
        /// </summary>
        private void Ler_Tela()
            {
            // Writes into the shared type in place. Validar, Gravar and Aplicar_Modalidade see the
            // screen's values only after this runs.
            clsTipo_Pagamento objTipo = myCadastro.Tipo;

            // Em alteração o ID é o carregado e nunca muda.
            if (myCadastro.Inclusao)
                objTipo.ID = textEdit_ID.Text.Trim();

            objTipo.Ativo = checkEdit_Ativo.Checked;
            objTipo.Nome = textEdit_Nome.Text.Trim();
            objTipo.Sigla = textEdit_Sigla.Text.Trim();

            // The items are 1 to 3, so 0 only comes from an empty combo.
            objTipo.Tipo_Uso = (clsTipo_Pagamento.eTipo_Uso)(imageComboBoxEdit_Uso_Parcelas.EditValue == null ? 0 : Convert.ToInt32(imageComboBoxEdit_Uso_Parcelas.EditValue));
            // An empty combo becomes 0, the same value as "Pagar e receber".
            objTipo.Uso_Pagar_Receber = (clsTipo_Pagamento.eUso_Pagar_Receber)(imageComboBoxEdit_Usar_Em.EditValue == null ? 0 : Convert.ToInt32(imageComboBoxEdit_Usar_Em.EditValue));
            objTipo.Uso_Consumidor = checkEdit_Uso_Consumidor.Checked;

            // A modalidade não grava em campo nenhum: a própria estrutura do tipo diz a
            // modalidade (Cadastro_Tipo_Pagamento.Pegar_Modalidade).
            objTipo.NFe_tPag_Codigo = tPag_Escolhido();

            // Texto turns the "Nenhuma" item back into an empty string, the same value that
            // Escrever_Tela trims from the type.
            objTipo.Administradora_Cartao_ID = Texto(imageComboBoxEdit_Administradora.EditValue);

            // The masked fields are converted through the CALTARIX extensions, so the type gets an
            // int and a decimal rather than the raw EditValue.
            objTipo.Dias_Compensacao = textEdit_Compensacao.CALTARIX_ToInt32();
            objTipo.Embute_Compensacao = checkEdit_Embute_Compensacao.Checked;
            objTipo.Taxa_Percentual = textEdit_Taxa.CALTARIX_ToDecimal();

            objTipo.Taxa_Movimento_Financeiro_ID = Texto(imageComboBoxEdit_Taxa_Movimento.EditValue);
            objTipo.Baixa_Movimento_Financeiro_ID = Texto(imageComboBoxEdit_Baixa_Movimento.EditValue);
            // Texto gives an empty string for an empty plan, while Escrever_Tela sends an empty
            // plan as null through Nulo_Se_Vazio. The two helpers are the halves of that round
            // trip.
            objTipo.Plano_Contas_ID = Texto(caltarixFiltro_Plano_Contas.CALTARIX_Controle_SearchLookUpEdit.EditValue);

            objTipo.Imprime_Promissoria = checkEdit_Imprime_Promissoria.Checked;
            }

        /// <summary>
        /// Null and DBNull both become an empty string. Other values are trimmed.
        /// </summary>
        private static string Texto(object objValor)
            {
            // For example, " 07 " gives "07" and DBNull gives an empty string.
            return (objValor == null || objValor == DBNull.Value) ? string.Empty : objValor.ToString().Trim();
            }

        /// <summary>
        /// A blank value becomes null, so the lookup shows its NullText, "Nenhum".
        /// </summary>
        private static object Nulo_Se_Vazio(string sValor)
            {
            // For example, "  " gives null and " 12 " gives "12".
            return string.IsNullOrWhiteSpace(sValor) ? (object)null : sValor.Trim();
            }

        /// <summary>
        /// Both an empty combo and cntSem_tPag give null, which is stored as no code. For example,
        /// -1 gives null and 3 gives 3.
        /// </summary>
        private int? tPag_Escolhido()
            {
            // Returns before Convert.ToInt32, which would turn a null into 0 and be read as a real
            // code.
            if (imageComboBoxEdit_tPag.EditValue == null) return null;

            int iValor = Convert.ToInt32(imageComboBoxEdit_tPag.EditValue);
            return iValor == cntSem_tPag ? (int?)null : iValor;
            }

        /// <summary>
        /// Casts the combo's int back to the enum and relies on the items added in
        /// Inicializar_Componentes. An empty combo returns eModalidade.Nenhuma.
        /// </summary>
        private Cadastro_Tipo_Pagamento.eModalidade Modalidade_Escolhida()
            {
            // With no selection the modality is treated as Outra.
            return imageComboBoxEdit_Modalidade.EditValue == null ? Cadastro_Tipo_Pagamento.eModalidade.Nenhuma : (Cadastro_Tipo_Pagamento.eModalidade)Convert.ToInt32(imageComboBoxEdit_Modalidade.EditValue);
            }

        /// <summary>
        /// Aplica a modalidade escolhida ao tipo. Se ainda não tem meio de pagamento da NF-e,
        /// sugere o valor correspondente.
        /// </summary>
        private void Mudou_Modalidade()
            {
            // Skipped while Escrever_Tela sets the combo. Otherwise the call to Escrever_Tela
            // below would re-enter this method.
            if (myCarregando) return;

            // Reads the screen before applying the modality, because Escrever_Tela rewrites every
            // field from the type afterwards. Any edits not yet read would be lost.
            Ler_Tela();
            // Changes the type's fields to fit the chosen modality. The combo still holds the
            // user's choice here, because Ler_Tela does not change it.
            Cadastro_Tipo_Pagamento.Aplicar_Modalidade(myCadastro.Tipo, Modalidade_Escolhida());

            // Suggests a code only when none is chosen, so the user's own choice is never
            // replaced.
            if (!myCadastro.Tipo.NFe_tPag_Codigo.HasValue)
            {
                // A type with no code receives whatever Sugerir_tPag returns for the modality. A
                // null suggestion leaves the code empty.
                int? iPadrao = Cadastro_Tipo_Pagamento.Sugerir_tPag(Modalidade_Escolhida());

                if (iPadrao != null)
                    myCadastro.Tipo.NFe_tPag_Codigo = iPadrao;
            }

            // Rewrites every editor, including any suggested code, and refreshes the divergences.
            // myCarregando keeps this from firing the handlers again.
            Escrever_Tela();

            // Cartão sem o meio de pagamento na NF-e: avisa na hora em que acontece.
            if (Modalidade_Escolhida() == Cadastro_Tipo_Pagamento.eModalidade.Cartao && myCadastro.Tipo.NFe_tPag_Codigo == null)
            {
                // Descansar runs before the dialog, as in Mudou_tPag, so the working state ends
                // before the message waits for the user.
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Informacao("Escolha o meio de pagamento na NF-e: 03 - Cartão de Crédito ou 04 - Cartão de Débito.");
            }

            }

        /// <summary>
        /// Shows any warning the cadastro has for the new code, then stores it like any other
        /// field. An empty combo and cntSem_tPag both reach Aviso_tPag as null.
        /// </summary>
        private void Mudou_tPag()
            {
            if (myCarregando) return;

            // The warning uses the combo value directly, before Mudou_Campo copies it into the
            // type.
            string sAviso = Cadastro_Tipo_Pagamento.Aviso_tPag(tPag_Escolhido());

            if (!string.IsNullOrEmpty(sAviso))
            {
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Aviso(sAviso);
            }

            // Runs even after a warning, so the chosen code is kept, not reverted.
            Mudou_Campo();
            }

        /// <summary>
        /// Shared by the usage and NF-e handlers. It copies every editor to the type, not just the
        /// one that changed, then recomputes the divergences.
        /// </summary>
        private void Mudou_Campo()
            {
            if (myCarregando) return;

            Ler_Tela();
            Atualizar_Divergencias();
            }

        /// <summary>
        /// Asks the cadastro for the type's rule violations and lists one per line. It reads only
        /// myCadastro.Tipo, so the type must be current before the call.
        /// </summary>
        private void Atualizar_Divergencias()
            {
            var lstDivergencias = Cadastro_Tipo_Pagamento.Divergencias(myCadastro.Tipo);

            memoEdit_Divergencias.Text = string.Join(Environment.NewLine, lstDivergencias);
            // The item is hidden when there are no divergences.
            layoutControlItem_Divergencias.Visibility = lstDivergencias.Count > 0 ? LayoutVisibility.Always : LayoutVisibility.Never;
            }

        private void Salvar()
            {
            // Order matters: required fields first, then Ler_Tela, then the cadastro's rules. No
            // connection is opened until the user confirms.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
                return;

            // Runs after the required-field check, so the cadastro validates the same values that
            // passed it.
            Ler_Tela();

            Exception objEx = myCadastro.Validar();

            if (objEx != null)
            {
                // A validation failure goes through the same handler as a save error and leaves
                // the form open.
                Util.Erros.Processar_Erro(objEx);
                return;
            }

            // Confirmação antes: grava o cadastro para valer.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(myCadastro.Inclusao ? string.Empty : myCadastro.Tipo.ID.Trim()) == System.Windows.Forms.DialogResult.No)
                return;

            // The mode is captured before Gravar runs, so the message matches the mode the save
            // started in.
            bool bInclusao = myCadastro.Inclusao;
            ConexaoSqlClient objConexao = null;
            Exception objException = null;

            try
            {
                // Descansar in the finally always ends this working state, even on failure.
                Util.Trabalho.Iniciar(true);
                // Each save opens a new connection, because the one from Carregar has already been
                // closed and cleared.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myCadastro.Conexao = objConexao;

                // Gravar may return an exception or throw one. Both end in objException and are
                // handled after the connection is closed.
                objException = myCadastro.Gravar(this.Name);
            } catch (Exception ex)
            {
                objException = ex;
            } finally
            {
                Util.Trabalho.Descansar();

                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                // Cleared as in Carregar, so a retry after an error starts with a null connection.
                myCadastro.Conexao = null;
            }

            // On error the form stays open with the data as typed, and DialogResult is left unset.
            if (objException != null)
            {
                Util.Erros.Processar_Erro(objException);
                return;
            }

            // For example, a new type named Boleto with ID 01 gives "Tipo de pagamento Boleto
            // incluído com o ID 01.". Gravou is consulted only for edits, so an edit with no
            // changed field gets the "Nenhum campo" text.
            if (bInclusao)
                Mensagem_Gravacao = string.Format("Tipo de pagamento {0} incluído com o ID {1}.", myCadastro.Tipo.Nome.Trim(), myCadastro.Tipo.ID.Trim());
            else if (!myCadastro.Gravou)
                Mensagem_Gravacao = "Nenhum campo foi alterado, então nada foi gravado.";
            else
                Mensagem_Gravacao = string.Format("Tipo de pagamento {0} gravado.", myCadastro.Tipo.Nome.Trim());

            // Hands the caller the saved key, which for a new record is the ID typed here.
            ID = myCadastro.Tipo.ID;

            // OK is set only after a successful save. Close then returns it to the caller.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
            }

        #endregion

        #region Código do Designer

        /// <summary>
        /// Owns non-visual components such as caltarixValidacao, which Dispose releases with the
        /// form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControl_Principal;
        /// <summary>
        /// The designer limits the typed ID to three characters. In edit mode Escrever_Tela makes
        /// it read-only.
        /// </summary>
        private TextEdit textEdit_ID;
        private CheckEdit checkEdit_Ativo;
        private TextEdit textEdit_Nome;
        private TextEdit textEdit_Sigla;
        private ImageComboBoxEdit imageComboBoxEdit_Uso_Parcelas;
        private ImageComboBoxEdit imageComboBoxEdit_Usar_Em;
        private CheckEdit checkEdit_Uso_Consumidor;
        private ImageComboBoxEdit imageComboBoxEdit_Modalidade;
        private ImageComboBoxEdit imageComboBoxEdit_tPag;
        private ImageComboBoxEdit imageComboBoxEdit_Administradora;
        private TextEdit textEdit_Compensacao;
        private CheckEdit checkEdit_Embute_Compensacao;
        private TextEdit textEdit_Taxa;
        private ImageComboBoxEdit imageComboBoxEdit_Taxa_Movimento;
        /// <summary>
        /// Its inner search lookup is reached through CALTARIX_Controle_SearchLookUpEdit, both for
        /// the value and for NullText.
        /// </summary>
        private CALTARIXFiltro_Plano_Contas_searchLookUpEdit caltarixFiltro_Plano_Contas;
        private ImageComboBoxEdit imageComboBoxEdit_Baixa_Movimento;
        private CheckEdit checkEdit_Imprime_Promissoria;
        /// <summary>
        /// Read-only and out of the tab order. It only displays what Atualizar_Divergencias writes.
        /// </summary>
        private MemoEdit memoEdit_Divergencias;
        private LayoutControlGroup Root;
        private LayoutControlItem layoutControlItem_ID;
        private LayoutControlItem layoutControlItem_Ativo;
        private LayoutControlItem layoutControlItem_Nome;
        private LayoutControlItem layoutControlItem_Sigla;
        private LayoutControlItem layoutControlItem_Uso_Parcelas;
        private LayoutControlItem layoutControlItem_Usar_Em;
        private LayoutControlItem layoutControlItem_Uso_Consumidor;
        private LayoutControlItem layoutControlItem_Modalidade;
        private LayoutControlItem layoutControlItem_tPag;
        private LayoutControlItem layoutControlItem_Administradora;
        private LayoutControlItem layoutControlItem_Compensacao;
        private LayoutControlItem layoutControlItem_Embute_Compensacao;
        private LayoutControlItem layoutControlItem_Taxa;
        private LayoutControlItem layoutControlItem_Taxa_Movimento;
        private LayoutControlItem layoutControlItem_Plano_Contas;
        private LayoutControlItem layoutControlItem_Baixa_Movimento;
        private LayoutControlItem layoutControlItem_Imprime_Promissoria;
        /// <summary>
        /// Atualizar_Divergencias switches its Visibility between Always and Never.
        /// </summary>
        private LayoutControlItem layoutControlItem_Divergencias;
        private LayoutControlGroup layoutControlGroup_Modalidade;
        private LayoutControlGroup layoutControlGroup_Financeiro;
        /// <summary>
        /// Created with the components container, so it is disposed with the form.
        /// </summary>
        private CALTARIXValidacao caltarixValidacao;

        /// <summary>
        /// Disposes the designer container first, then lets the base form dispose itself and its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: identification rows at the top, then the Modalidade and Financeiro
        /// groups, and the divergence memo at the bottom. BeginInit and EndInit bracket the
        /// property setup. No combo items or handlers are set here; Inicializar_Componentes adds
        /// them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_ID = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Ativo = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Sigla = new DevExpress.XtraEditors.TextEdit();
            this.imageComboBoxEdit_Uso_Parcelas = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageComboBoxEdit_Usar_Em = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.checkEdit_Uso_Consumidor = new DevExpress.XtraEditors.CheckEdit();
            this.imageComboBoxEdit_Modalidade = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageComboBoxEdit_tPag = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageComboBoxEdit_Administradora = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.textEdit_Compensacao = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Embute_Compensacao = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Taxa = new DevExpress.XtraEditors.TextEdit();
            this.imageComboBoxEdit_Taxa_Movimento = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.caltarixFiltro_Plano_Contas = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit();
            this.imageComboBoxEdit_Baixa_Movimento = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.checkEdit_Imprime_Promissoria = new DevExpress.XtraEditors.CheckEdit();
            this.memoEdit_Divergencias = new DevExpress.XtraEditors.MemoEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_ID = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Ativo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Nome = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Sigla = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Uso_Parcelas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Usar_Em = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Uso_Consumidor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Modalidade = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Modalidade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_tPag = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Administradora = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Financeiro = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Compensacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Embute_Compensacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Taxa = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Taxa_Movimento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Plano_Contas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Baixa_Movimento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Imprime_Promissoria = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Divergencias = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Ativo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Sigla.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Uso_Parcelas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Usar_Em.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Uso_Consumidor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Modalidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_tPag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Administradora.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Compensacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Embute_Compensacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Taxa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Taxa_Movimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Baixa_Movimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Imprime_Promissoria.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Divergencias.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ativo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Sigla)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Uso_Parcelas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Usar_Em)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Uso_Consumidor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Modalidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Modalidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_tPag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Administradora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Financeiro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Compensacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Embute_Compensacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Taxa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Taxa_Movimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Plano_Contas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Baixa_Movimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Imprime_Promissoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Divergencias)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.textEdit_ID);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Ativo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Nome);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Sigla);
            this.layoutControl_Principal.Controls.Add(this.imageComboBoxEdit_Uso_Parcelas);
            this.layoutControl_Principal.Controls.Add(this.imageComboBoxEdit_Usar_Em);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Uso_Consumidor);
            this.layoutControl_Principal.Controls.Add(this.imageComboBoxEdit_Modalidade);
            this.layoutControl_Principal.Controls.Add(this.imageComboBoxEdit_tPag);
            this.layoutControl_Principal.Controls.Add(this.imageComboBoxEdit_Administradora);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Compensacao);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Embute_Compensacao);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Taxa);
            this.layoutControl_Principal.Controls.Add(this.imageComboBoxEdit_Taxa_Movimento);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Plano_Contas);
            this.layoutControl_Principal.Controls.Add(this.imageComboBoxEdit_Baixa_Movimento);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Imprime_Promissoria);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Divergencias);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(424, 277, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(760, 452);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // textEdit_ID
            // 
            this.textEdit_ID.Location = new System.Drawing.Point(172, 4);
            this.textEdit_ID.Name = "textEdit_ID";
            this.textEdit_ID.Properties.MaxLength = 3;
            this.textEdit_ID.Size = new System.Drawing.Size(206, 20);
            this.textEdit_ID.StyleController = this.layoutControl_Principal;
            this.textEdit_ID.TabIndex = 0;
            // 
            // checkEdit_Ativo
            // 
            this.checkEdit_Ativo.Location = new System.Drawing.Point(382, 4);
            this.checkEdit_Ativo.Name = "checkEdit_Ativo";
            this.checkEdit_Ativo.Properties.Caption = "Ativo";
            this.checkEdit_Ativo.Size = new System.Drawing.Size(374, 20);
            this.checkEdit_Ativo.StyleController = this.layoutControl_Principal;
            this.checkEdit_Ativo.TabIndex = 1;
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(172, 28);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Properties.MaxLength = 120;
            this.textEdit_Nome.Size = new System.Drawing.Size(584, 20);
            this.textEdit_Nome.StyleController = this.layoutControl_Principal;
            this.textEdit_Nome.TabIndex = 2;
            // 
            // textEdit_Sigla
            // 
            this.textEdit_Sigla.Location = new System.Drawing.Point(172, 52);
            this.textEdit_Sigla.Name = "textEdit_Sigla";
            this.textEdit_Sigla.Properties.MaxLength = 3;
            this.textEdit_Sigla.Size = new System.Drawing.Size(206, 20);
            this.textEdit_Sigla.StyleController = this.layoutControl_Principal;
            this.textEdit_Sigla.TabIndex = 3;
            // 
            // imageComboBoxEdit_Uso_Parcelas
            // 
            this.imageComboBoxEdit_Uso_Parcelas.Location = new System.Drawing.Point(550, 52);
            this.imageComboBoxEdit_Uso_Parcelas.Name = "imageComboBoxEdit_Uso_Parcelas";
            this.imageComboBoxEdit_Uso_Parcelas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Uso_Parcelas.Size = new System.Drawing.Size(206, 20);
            this.imageComboBoxEdit_Uso_Parcelas.StyleController = this.layoutControl_Principal;
            this.imageComboBoxEdit_Uso_Parcelas.TabIndex = 4;
            // 
            // imageComboBoxEdit_Usar_Em
            // 
            this.imageComboBoxEdit_Usar_Em.Location = new System.Drawing.Point(172, 76);
            this.imageComboBoxEdit_Usar_Em.Name = "imageComboBoxEdit_Usar_Em";
            this.imageComboBoxEdit_Usar_Em.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Usar_Em.Size = new System.Drawing.Size(206, 20);
            this.imageComboBoxEdit_Usar_Em.StyleController = this.layoutControl_Principal;
            this.imageComboBoxEdit_Usar_Em.TabIndex = 5;
            // 
            // checkEdit_Uso_Consumidor
            // 
            this.checkEdit_Uso_Consumidor.Location = new System.Drawing.Point(382, 76);
            this.checkEdit_Uso_Consumidor.Name = "checkEdit_Uso_Consumidor";
            this.checkEdit_Uso_Consumidor.Properties.Caption = "Permitido com o cliente 000000 CONSUMIDOR";
            this.checkEdit_Uso_Consumidor.Size = new System.Drawing.Size(374, 20);
            this.checkEdit_Uso_Consumidor.StyleController = this.layoutControl_Principal;
            this.checkEdit_Uso_Consumidor.TabIndex = 6;
            // 
            // imageComboBoxEdit_Modalidade
            // 
            this.imageComboBoxEdit_Modalidade.Location = new System.Drawing.Point(184, 133);
            this.imageComboBoxEdit_Modalidade.Name = "imageComboBoxEdit_Modalidade";
            this.imageComboBoxEdit_Modalidade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Modalidade.Size = new System.Drawing.Size(560, 20);
            this.imageComboBoxEdit_Modalidade.StyleController = this.layoutControl_Principal;
            this.imageComboBoxEdit_Modalidade.TabIndex = 7;
            // 
            // imageComboBoxEdit_tPag
            // 
            this.imageComboBoxEdit_tPag.Location = new System.Drawing.Point(184, 157);
            this.imageComboBoxEdit_tPag.Name = "imageComboBoxEdit_tPag";
            this.imageComboBoxEdit_tPag.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_tPag.Size = new System.Drawing.Size(560, 20);
            this.imageComboBoxEdit_tPag.StyleController = this.layoutControl_Principal;
            this.imageComboBoxEdit_tPag.TabIndex = 8;
            // 
            // imageComboBoxEdit_Administradora
            // 
            this.imageComboBoxEdit_Administradora.Location = new System.Drawing.Point(184, 181);
            this.imageComboBoxEdit_Administradora.Name = "imageComboBoxEdit_Administradora";
            this.imageComboBoxEdit_Administradora.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Administradora.Size = new System.Drawing.Size(560, 20);
            this.imageComboBoxEdit_Administradora.StyleController = this.layoutControl_Principal;
            this.imageComboBoxEdit_Administradora.TabIndex = 9;
            // 
            // textEdit_Compensacao
            // 
            this.textEdit_Compensacao.Location = new System.Drawing.Point(184, 250);
            this.textEdit_Compensacao.Name = "textEdit_Compensacao";
            this.textEdit_Compensacao.Size = new System.Drawing.Size(194, 20);
            this.textEdit_Compensacao.StyleController = this.layoutControl_Principal;
            this.textEdit_Compensacao.TabIndex = 10;
            // 
            // checkEdit_Embute_Compensacao
            // 
            this.checkEdit_Embute_Compensacao.Location = new System.Drawing.Point(382, 250);
            this.checkEdit_Embute_Compensacao.Name = "checkEdit_Embute_Compensacao";
            this.checkEdit_Embute_Compensacao.Properties.Caption = "Embutir a compensação no vencimento do título";
            this.checkEdit_Embute_Compensacao.Size = new System.Drawing.Size(362, 20);
            this.checkEdit_Embute_Compensacao.StyleController = this.layoutControl_Principal;
            this.checkEdit_Embute_Compensacao.TabIndex = 11;
            // 
            // textEdit_Taxa
            // 
            this.textEdit_Taxa.Location = new System.Drawing.Point(184, 274);
            this.textEdit_Taxa.Name = "textEdit_Taxa";
            this.textEdit_Taxa.Size = new System.Drawing.Size(194, 20);
            this.textEdit_Taxa.StyleController = this.layoutControl_Principal;
            this.textEdit_Taxa.TabIndex = 12;
            // 
            // imageComboBoxEdit_Taxa_Movimento
            // 
            this.imageComboBoxEdit_Taxa_Movimento.Location = new System.Drawing.Point(550, 274);
            this.imageComboBoxEdit_Taxa_Movimento.Name = "imageComboBoxEdit_Taxa_Movimento";
            this.imageComboBoxEdit_Taxa_Movimento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Taxa_Movimento.Size = new System.Drawing.Size(194, 20);
            this.imageComboBoxEdit_Taxa_Movimento.StyleController = this.layoutControl_Principal;
            this.imageComboBoxEdit_Taxa_Movimento.TabIndex = 13;
            // 
            // caltarixFiltro_Plano_Contas
            // 
            this.caltarixFiltro_Plano_Contas.Conta_Fluxo_Caixa = null;
            this.caltarixFiltro_Plano_Contas.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Plano_Contas.Location = new System.Drawing.Point(184, 298);
            this.caltarixFiltro_Plano_Contas.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Plano_Contas.Name = "caltarixFiltro_Plano_Contas";
            this.caltarixFiltro_Plano_Contas.Size = new System.Drawing.Size(560, 20);
            this.caltarixFiltro_Plano_Contas.TabIndex = 14;
            // 
            // imageComboBoxEdit_Baixa_Movimento
            // 
            this.imageComboBoxEdit_Baixa_Movimento.Location = new System.Drawing.Point(184, 322);
            this.imageComboBoxEdit_Baixa_Movimento.Name = "imageComboBoxEdit_Baixa_Movimento";
            this.imageComboBoxEdit_Baixa_Movimento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Baixa_Movimento.Size = new System.Drawing.Size(560, 20);
            this.imageComboBoxEdit_Baixa_Movimento.StyleController = this.layoutControl_Principal;
            this.imageComboBoxEdit_Baixa_Movimento.TabIndex = 15;
            // 
            // checkEdit_Imprime_Promissoria
            // 
            this.checkEdit_Imprime_Promissoria.Location = new System.Drawing.Point(16, 346);
            this.checkEdit_Imprime_Promissoria.Name = "checkEdit_Imprime_Promissoria";
            this.checkEdit_Imprime_Promissoria.Properties.Caption = "Imprime promissória no contas a receber";
            this.checkEdit_Imprime_Promissoria.Size = new System.Drawing.Size(728, 20);
            this.checkEdit_Imprime_Promissoria.StyleController = this.layoutControl_Principal;
            this.checkEdit_Imprime_Promissoria.TabIndex = 16;
            // 
            // memoEdit_Divergencias
            // 
            this.memoEdit_Divergencias.Location = new System.Drawing.Point(172, 382);
            this.memoEdit_Divergencias.Name = "memoEdit_Divergencias";
            this.memoEdit_Divergencias.Properties.ReadOnly = true;
            this.memoEdit_Divergencias.Size = new System.Drawing.Size(584, 66);
            this.memoEdit_Divergencias.StyleController = this.layoutControl_Principal;
            this.memoEdit_Divergencias.TabIndex = 24;
            this.memoEdit_Divergencias.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_ID,
            this.layoutControlItem_Ativo,
            this.layoutControlItem_Nome,
            this.layoutControlItem_Sigla,
            this.layoutControlItem_Uso_Parcelas,
            this.layoutControlItem_Usar_Em,
            this.layoutControlItem_Uso_Consumidor,
            this.layoutControlGroup_Modalidade,
            this.layoutControlGroup_Financeiro,
            this.layoutControlItem_Divergencias});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(760, 452);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_ID
            // 
            this.layoutControlItem_ID.Control = this.textEdit_ID;
            this.layoutControlItem_ID.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_ID.Name = "layoutControlItem_ID";
            this.layoutControlItem_ID.Size = new System.Drawing.Size(378, 24);
            this.layoutControlItem_ID.Text = "ID:";
            this.layoutControlItem_ID.TextSize = new System.Drawing.Size(156, 13);
            // 
            // layoutControlItem_Ativo
            // 
            this.layoutControlItem_Ativo.Control = this.checkEdit_Ativo;
            this.layoutControlItem_Ativo.Location = new System.Drawing.Point(378, 0);
            this.layoutControlItem_Ativo.Name = "layoutControlItem_Ativo";
            this.layoutControlItem_Ativo.Size = new System.Drawing.Size(378, 24);
            this.layoutControlItem_Ativo.TextVisible = false;
            // 
            // layoutControlItem_Nome
            // 
            this.layoutControlItem_Nome.Control = this.textEdit_Nome;
            this.layoutControlItem_Nome.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Nome.Name = "layoutControlItem_Nome";
            this.layoutControlItem_Nome.Size = new System.Drawing.Size(756, 24);
            this.layoutControlItem_Nome.Text = "Nome:";
            this.layoutControlItem_Nome.TextSize = new System.Drawing.Size(156, 13);
            // 
            // layoutControlItem_Sigla
            // 
            this.layoutControlItem_Sigla.Control = this.textEdit_Sigla;
            this.layoutControlItem_Sigla.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Sigla.Name = "layoutControlItem_Sigla";
            this.layoutControlItem_Sigla.Size = new System.Drawing.Size(378, 24);
            this.layoutControlItem_Sigla.Text = "Sigla:";
            this.layoutControlItem_Sigla.TextSize = new System.Drawing.Size(156, 13);
            // 
            // layoutControlItem_Uso_Parcelas
            // 
            this.layoutControlItem_Uso_Parcelas.Control = this.imageComboBoxEdit_Uso_Parcelas;
            this.layoutControlItem_Uso_Parcelas.Location = new System.Drawing.Point(378, 48);
            this.layoutControlItem_Uso_Parcelas.Name = "layoutControlItem_Uso_Parcelas";
            this.layoutControlItem_Uso_Parcelas.Size = new System.Drawing.Size(378, 24);
            this.layoutControlItem_Uso_Parcelas.Text = "Usar nas parcelas:";
            this.layoutControlItem_Uso_Parcelas.TextSize = new System.Drawing.Size(156, 13);
            // 
            // layoutControlItem_Usar_Em
            // 
            this.layoutControlItem_Usar_Em.Control = this.imageComboBoxEdit_Usar_Em;
            this.layoutControlItem_Usar_Em.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Usar_Em.Name = "layoutControlItem_Usar_Em";
            this.layoutControlItem_Usar_Em.Size = new System.Drawing.Size(378, 24);
            this.layoutControlItem_Usar_Em.Text = "Usar em:";
            this.layoutControlItem_Usar_Em.TextSize = new System.Drawing.Size(156, 13);
            // 
            // layoutControlItem_Uso_Consumidor
            // 
            this.layoutControlItem_Uso_Consumidor.Control = this.checkEdit_Uso_Consumidor;
            this.layoutControlItem_Uso_Consumidor.Location = new System.Drawing.Point(378, 72);
            this.layoutControlItem_Uso_Consumidor.Name = "layoutControlItem_Uso_Consumidor";
            this.layoutControlItem_Uso_Consumidor.Size = new System.Drawing.Size(378, 24);
            this.layoutControlItem_Uso_Consumidor.TextVisible = false;
            // 
            // layoutControlGroup_Modalidade
            // 
            this.layoutControlGroup_Modalidade.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Modalidade,
            this.layoutControlItem_tPag,
            this.layoutControlItem_Administradora});
            this.layoutControlGroup_Modalidade.Location = new System.Drawing.Point(0, 96);
            this.layoutControlGroup_Modalidade.Name = "layoutControlGroup_Modalidade";
            this.layoutControlGroup_Modalidade.Size = new System.Drawing.Size(756, 117);
            this.layoutControlGroup_Modalidade.Text = "Modalidade e nota fiscal";
            // 
            // layoutControlItem_Modalidade
            // 
            this.layoutControlItem_Modalidade.Control = this.imageComboBoxEdit_Modalidade;
            this.layoutControlItem_Modalidade.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Modalidade.Name = "layoutControlItem_Modalidade";
            this.layoutControlItem_Modalidade.Size = new System.Drawing.Size(732, 24);
            this.layoutControlItem_Modalidade.Text = "Modalidade:";
            this.layoutControlItem_Modalidade.TextSize = new System.Drawing.Size(156, 13);
            // 
            // layoutControlItem_tPag
            // 
            this.layoutControlItem_tPag.Control = this.imageComboBoxEdit_tPag;
            this.layoutControlItem_tPag.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_tPag.Name = "layoutControlItem_tPag";
            this.layoutControlItem_tPag.Size = new System.Drawing.Size(732, 24);
            this.layoutControlItem_tPag.Text = "Meio de pagamento na NF-e:";
            this.layoutControlItem_tPag.TextSize = new System.Drawing.Size(156, 13);
            // 
            // layoutControlItem_Administradora
            // 
            this.layoutControlItem_Administradora.Control = this.imageComboBoxEdit_Administradora;
            this.layoutControlItem_Administradora.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Administradora.Name = "layoutControlItem_Administradora";
            this.layoutControlItem_Administradora.Size = new System.Drawing.Size(732, 24);
            this.layoutControlItem_Administradora.Text = "Administradora do cartão:";
            this.layoutControlItem_Administradora.TextSize = new System.Drawing.Size(156, 13);
            // 
            // layoutControlGroup_Financeiro
            // 
            this.layoutControlGroup_Financeiro.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Compensacao,
            this.layoutControlItem_Embute_Compensacao,
            this.layoutControlItem_Taxa,
            this.layoutControlItem_Taxa_Movimento,
            this.layoutControlItem_Plano_Contas,
            this.layoutControlItem_Baixa_Movimento,
            this.layoutControlItem_Imprime_Promissoria});
            this.layoutControlGroup_Financeiro.Location = new System.Drawing.Point(0, 213);
            this.layoutControlGroup_Financeiro.Name = "layoutControlGroup_Financeiro";
            this.layoutControlGroup_Financeiro.Size = new System.Drawing.Size(756, 165);
            this.layoutControlGroup_Financeiro.Text = "Financeiro";
            // 
            // layoutControlItem_Compensacao
            // 
            this.layoutControlItem_Compensacao.Control = this.textEdit_Compensacao;
            this.layoutControlItem_Compensacao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Compensacao.Name = "layoutControlItem_Compensacao";
            this.layoutControlItem_Compensacao.Size = new System.Drawing.Size(366, 24);
            this.layoutControlItem_Compensacao.Text = "Compensação (dias):";
            this.layoutControlItem_Compensacao.TextSize = new System.Drawing.Size(156, 13);
            // 
            // layoutControlItem_Embute_Compensacao
            // 
            this.layoutControlItem_Embute_Compensacao.Control = this.checkEdit_Embute_Compensacao;
            this.layoutControlItem_Embute_Compensacao.Location = new System.Drawing.Point(366, 0);
            this.layoutControlItem_Embute_Compensacao.Name = "layoutControlItem_Embute_Compensacao";
            this.layoutControlItem_Embute_Compensacao.Size = new System.Drawing.Size(366, 24);
            this.layoutControlItem_Embute_Compensacao.TextVisible = false;
            // 
            // layoutControlItem_Taxa
            // 
            this.layoutControlItem_Taxa.Control = this.textEdit_Taxa;
            this.layoutControlItem_Taxa.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Taxa.Name = "layoutControlItem_Taxa";
            this.layoutControlItem_Taxa.Size = new System.Drawing.Size(366, 24);
            this.layoutControlItem_Taxa.Text = "Taxa (% sobre o líquido):";
            this.layoutControlItem_Taxa.TextSize = new System.Drawing.Size(156, 13);
            // 
            // layoutControlItem_Taxa_Movimento
            // 
            this.layoutControlItem_Taxa_Movimento.Control = this.imageComboBoxEdit_Taxa_Movimento;
            this.layoutControlItem_Taxa_Movimento.Location = new System.Drawing.Point(366, 24);
            this.layoutControlItem_Taxa_Movimento.Name = "layoutControlItem_Taxa_Movimento";
            this.layoutControlItem_Taxa_Movimento.Size = new System.Drawing.Size(366, 24);
            this.layoutControlItem_Taxa_Movimento.Text = "Movimento da taxa:";
            this.layoutControlItem_Taxa_Movimento.TextSize = new System.Drawing.Size(156, 13);
            // 
            // layoutControlItem_Plano_Contas
            // 
            this.layoutControlItem_Plano_Contas.Control = this.caltarixFiltro_Plano_Contas;
            this.layoutControlItem_Plano_Contas.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Plano_Contas.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Plano_Contas.MinSize = new System.Drawing.Size(272, 24);
            this.layoutControlItem_Plano_Contas.Name = "layoutControlItem_Plano_Contas";
            this.layoutControlItem_Plano_Contas.Size = new System.Drawing.Size(732, 24);
            this.layoutControlItem_Plano_Contas.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Plano_Contas.Text = "Plano de contas sugerido:";
            this.layoutControlItem_Plano_Contas.TextSize = new System.Drawing.Size(156, 13);
            // 
            // layoutControlItem_Baixa_Movimento
            // 
            this.layoutControlItem_Baixa_Movimento.Control = this.imageComboBoxEdit_Baixa_Movimento;
            this.layoutControlItem_Baixa_Movimento.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Baixa_Movimento.Name = "layoutControlItem_Baixa_Movimento";
            this.layoutControlItem_Baixa_Movimento.Size = new System.Drawing.Size(732, 24);
            this.layoutControlItem_Baixa_Movimento.Text = "Movimento da baixa automática:";
            this.layoutControlItem_Baixa_Movimento.TextSize = new System.Drawing.Size(156, 13);
            // 
            // layoutControlItem_Imprime_Promissoria
            // 
            this.layoutControlItem_Imprime_Promissoria.Control = this.checkEdit_Imprime_Promissoria;
            this.layoutControlItem_Imprime_Promissoria.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_Imprime_Promissoria.Name = "layoutControlItem_Imprime_Promissoria";
            this.layoutControlItem_Imprime_Promissoria.Size = new System.Drawing.Size(732, 24);
            this.layoutControlItem_Imprime_Promissoria.TextVisible = false;
            // 
            // layoutControlItem_Divergencias
            // 
            this.layoutControlItem_Divergencias.Control = this.memoEdit_Divergencias;
            this.layoutControlItem_Divergencias.Location = new System.Drawing.Point(0, 378);
            this.layoutControlItem_Divergencias.Name = "layoutControlItem_Divergencias";
            this.layoutControlItem_Divergencias.Size = new System.Drawing.Size(756, 70);
            this.layoutControlItem_Divergencias.Text = "Fora da regra:";
            this.layoutControlItem_Divergencias.TextSize = new System.Drawing.Size(156, 13);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmTipo_Pagamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 452);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmTipo_Pagamento";
            this.Text = "Tipo de Pagamento";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Ativo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Sigla.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Uso_Parcelas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Usar_Em.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Uso_Consumidor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Modalidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_tPag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Administradora.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Compensacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Embute_Compensacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Taxa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Taxa_Movimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Baixa_Movimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Imprime_Promissoria.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Divergencias.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ativo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Sigla)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Uso_Parcelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Usar_Em)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Uso_Consumidor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Modalidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Modalidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_tPag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Administradora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Financeiro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Compensacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Embute_Compensacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Taxa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Taxa_Movimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Plano_Contas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Baixa_Movimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Imprime_Promissoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Divergencias)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
