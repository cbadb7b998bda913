/*
 * Edits one cheque held in a Manutencao_Cheque object, in one of two modes. The normal mode saves
 * the cheque; the fill-only mode (mySomente_Preencher) only validates it. A constructor stores the
 * object and mode flags, then Inicializar_Componentes wires the events. OnLoad calls Carregar,
 * which fills the fields, applies the status-based locks in Aplicar_Permissoes and, when shown,
 * loads the linked titles grid. A check-reader string in the CMC7 field goes through
 * Agendar_Leitura_CMC7 to Ler_CMC7, which fills bank, agency, account and number. Every database
 * step opens its own ConexaoSqlClient, lends it to myCheque.Conexao and clears it again in a
 * finally block.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Financeiro.Manutencao_Titulos.Titulo_Pagar;
using BriveVan.Financeiro.Manutencao_Titulos.Titulo_Receber;
using BriveVan.Negocios.Financeiro.Cheques;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout.Utils;
using System;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Financeiro.Cheques
{
    /// <summary>
    /// Manutenção do cheque: a leitora lê a margem CMC7 e preenche banco/agência/conta/número.
    /// Mostra também os títulos associados ao cheque; dá para desvincular ou abrir o título.
    /// </summary>
    public partial class frmCheque : XtraForm
    {
        /*[=======================================================]*/

        #region "Variáveis/Atributos Globais"

        private Manutencao_Cheque myCheque;

        /// <summary> Fica true enquanto os campos são preenchidos pela leitora ou pelo carregamento. </summary>
        private bool myCarregando;

        /// <summary> Evita rodar a leitura duas vezes (EditValueChanged + tecla Enter). </summary>
        private bool myLeitura_Agendada;

        /// <summary> True quando abre pra preencher um cheque que veio do recebimento (Somente Preencher). </summary>
        private bool mySomente_Preencher;
        /// <summary>
        /// Used only in fill-only mode: true locks Bom para and skips the future-date check in
        /// Salvar; false makes a new cheque start dated tomorrow.
        /// </summary>
        private bool myA_Vista;
        /// <summary>
        /// Value put into textEdit_Valor for a new cheque in fill-only mode; Aplicar_Permissoes
        /// then keeps that field read-only.
        /// </summary>
        private decimal myValor_Fixo;

        /// <summary> True se os títulos do cheque mudaram nesta janela. </summary>
        public bool Alterou_Titulos { get; private set; }

        #endregion

        #region "Propriedades"

        /// <summary> Hoje, pela data do servidor quando o cheque é novo. </summary>
        public DateTime Hoje { get; private set; } = DateTime.Today;

        #endregion

        /*[=======================================================]*/

        #region "Métodos e Funções"

        //----------------[0.20 - CAMPOS EDITÁVEIS]---------------//

        /// <summary> Trava ou libera os campos conforme o status. </summary>
        private void Aplicar_Permissoes()
        {
            // A new cheque gets every permission, whatever the object's individual flags say.
            bool bNovo = myCheque.Novo;
            bool bPermite_Alterar = bNovo || myCheque.Permite_Alterar;
            bool bPermite_Alterar_Dados = bNovo || myCheque.Permite_Alterar_Dados;
            bool bPermite_Alterar_Banco = bNovo || myCheque.Permite_Alterar_Banco;

            // O trecho do CMC7 só aparece quando o banco pode ser alterado.
            layoutControlItem_CMC7.Visibility = bPermite_Alterar_Banco ? LayoutVisibility.Always : LayoutVisibility.Never;

            // Bank, agency and account follow the bank flag; TabStop is switched together with
            // ReadOnly so that Tab skips locked fields.
            caltarixFiltro_Banco.Enabled = bPermite_Alterar_Banco;
            foreach (TextEdit objTextEdit in new[] { textEdit_Agencia, textEdit_Conta })
            {
                objTextEdit.Properties.ReadOnly = !bPermite_Alterar_Banco;
                objTextEdit.TabStop = bPermite_Alterar_Banco;
            }

            // Number, value and Bom para follow the data flag, which is separate from the bank
            // flag.
            foreach (TextEdit objTextEdit in new[] { textEdit_Numero, textEdit_Valor })
            {
                objTextEdit.Properties.ReadOnly = !bPermite_Alterar_Dados;
                objTextEdit.TabStop = bPermite_Alterar_Dados;
            }
            dateEdit_Bom_Para.Properties.ReadOnly = !bPermite_Alterar_Dados;
            dateEdit_Bom_Para.TabStop = bPermite_Alterar_Dados;

            // Emitter name, person type and documents follow the broadest flag, Permite_Alterar.
            foreach (TextEdit objTextEdit in new[] { textEdit_Emitente, textEdit_CPF_CNPJ, textEdit_RG_IE })
            {
                objTextEdit.Properties.ReadOnly = !bPermite_Alterar;
                objTextEdit.TabStop = bPermite_Alterar;
            }
            radioGroup_Tipo.Properties.ReadOnly = !bPermite_Alterar;
            radioGroup_Tipo.TabStop = bPermite_Alterar;

            // Only the Proprio case changes the labels; otherwise the designer captions stay as
            // they are.
            if (myCheque.Proprio)
            {
                layoutControlGroup_Emitente.Text = "Favorecido";
                layoutControlItem_Emitente.Text = "Favorecido:";
            }

            // Aviso do cheque.
            labelControl_Aviso.Text = myCheque.Aviso;
            // A null or blank warning hides the whole row instead of leaving an empty label.
            layoutControlItem_Aviso.Visibility = string.IsNullOrWhiteSpace(myCheque.Aviso) ? LayoutVisibility.Never : LayoutVisibility.Always;

            // The confirmation button follows Permite_Alterar; the null check covers a form where
            // the helper finds no button.
            var objBotao_Confirmacao = this.CALTARIX_Pegar_Botao_Confirmacao();
            if (objBotao_Confirmacao != null) objBotao_Confirmacao.Enabled = bPermite_Alterar;

            // Preenchendo um cheque do recebimento: o valor é o do título, não se mexe.
            if (mySomente_Preencher)
            {
                // These overrides run after the general rules above so they take precedence;
                // moving them earlier would let the permission flags unlock the fixed value.
                textEdit_Valor.Properties.ReadOnly = true;
                textEdit_Valor.TabStop = false;
                // A cash cheque keeps today's date locked, while a pre-dated one stays editable.
                dateEdit_Bom_Para.Properties.ReadOnly = myA_Vista;
                dateEdit_Bom_Para.TabStop = !myA_Vista;
            }
        }

        //----------------[0.30 - TÍTULOS PARCIAIS]---------------//

        /// <summary> Carrega os títulos associados ao cheque. </summary>
        private void Carregar_Titulos()
        {
            // Fills the titles grid from myCheque.Carregar_Titulos and puts the row count into the
            // group caption.
            DataTable objTabela = null;
            ConexaoSqlClient objConexao = null;
            Exception objErro = null;

            try
            {
                // Starts the busy indicator; the matching Descansar call is in finally, so the
                // indicator stops even when an exception is thrown.
                Util.Trabalho.Iniciar();

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The connection is lent to the cheque object only for this call and cleared in
                // finally, so the object does not keep a closed connection.
                myCheque.Conexao = objConexao;

                // A failure can come back as a returned exception or as a thrown one; both end up
                // in objErro and take the same reporting path.
                objErro = myCheque.Carregar_Titulos(out objTabela);
            }
            catch (Exception objExcecao)
            {
                objErro = objExcecao;
            }
            finally
            {
                Util.Trabalho.Descansar();
                // The connection is closed only if it actually reached the Open state.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
                myCheque.Conexao = null;
            }

            // On error the grid keeps whatever data it showed before.
            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro, null);
                return;
            }

            gridControl_Titulos.DataSource = objTabela;
            // With 3 rows the caption reads "Títulos associados (3)"; a null table counts as 0.
            layoutControlGroup_Titulos.Text = string.Format("Títulos associados ({0})", objTabela == null ? 0 : objTabela.Rows.Count);
        }

        /// <summary> Pega o título que está selecionado no grid. </summary>
        private bool Pegar_Titulo_Focado(out string sPkey, out int iID, out bool bReceber, out bool bNa_Baixa, out string sDescricao)
        {
            // Every out value gets a blank default, so callers see empty values when the method
            // returns false.
            sPkey = string.Empty;
            iID = 0;
            bReceber = false;
            bNa_Baixa = false;
            sDescricao = string.Empty;

            // The focused row is a DataRowView only while a DataTable is bound; no focus or
            // another source gives null.
            DataRow objLinha = gridView_Titulos.GetFocusedRow() is DataRowView objLinha_View ? objLinha_View.Row : null;
            if (objLinha == null)
            {
                Util.Mensagem.Exibir_Informacao("Escolha um título na lista.");
                return false;
            }

            // GridCol_Pkey and Receber come from the bound table, even though the grid has no
            // columns for them.
            sPkey = objLinha["GridCol_Pkey"].ToString();
            iID = Convert.ToInt32(objLinha["GridCol_ID"]);
            bReceber = Convert.ToBoolean(objLinha["Receber"]);
            // A DBNull in Na baixa counts as false rather than causing a conversion error.
            bNa_Baixa = objLinha["GridCol_Na_Baixa"] != DBNull.Value && Convert.ToBoolean(objLinha["GridCol_Na_Baixa"]);
            // ID 15, document "NF 10 " and party "ANA" produce "15 (NF 10 - ANA)".
            sDescricao = string.Format("{0} ({1} - {2})", iID, objLinha["GridCol_Documento"].ToString().Trim(), objLinha["GridCol_Parte"].ToString().Trim());

            return true;
        }

        private void Remover_Vinculo()
        {
            // Unlinks the focused title. It returns after the "choose a title" message when no row
            // is focused.
            if (!Pegar_Titulo_Focado(out string sPkey, out int iID, out bool bReceber, out bool bNa_Baixa, out string sDescricao)) return;

            // Vínculo manual: dá pra pensar melhor antes de tirar.
            if (!myCheque.Novo && !bNa_Baixa && Util.Mensagem.Exibir_Pergunta_Sim_Nao("Tirar o título " + sDescricao + " deste cheque? O título e o cheque continuam cadastrados; só o vínculo entre eles sai.") != DialogResult.Yes)
                return;

            // The confirmation above is asked only for a saved cheque whose link did not come from
            // a baixa.
            ConexaoSqlClient objConexao = null;
            Exception objErro = null;

            try
            {
                Util.Trabalho.Iniciar();

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myCheque.Conexao = objConexao;

                // The key, the side (receivable or payable) and the baixa flag tell the object
                // which link to remove.
                objErro = myCheque.Desvincular_Titulo(sPkey, bReceber, bNa_Baixa);
            }
            catch (Exception objExcecao)
            {
                objErro = objExcecao;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
                myCheque.Conexao = null;
            }

            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro, null);
                return;
            }

            // Only a saved cheque raises Alterou_Titulos; the grid is reloaded in both cases so
            // the list and caption stay current.
            if (!myCheque.Novo) Alterou_Titulos = true;
            Carregar_Titulos();
        }

        /// <summary>
        /// Opens the focused title in the receivable or payable screen, chosen by the Receber
        /// column.
        /// </summary>
        private void Detalhar_Titulo()
        {
            if (!Pegar_Titulo_Focado(out string sPkey, out int iID, out bool bReceber, out bool bNa_Baixa, out string sDescricao)) return;

            // Each branch calls Descansar before ShowDialog so the busy indicator is off while the
            // modal screen is open.
            Util.Trabalho.Iniciar();

            bool bMovimentou;
            if (bReceber)
            {
                frmTitulo_Receber objTela = new frmTitulo_Receber(false);
                // The title is identified by the ID and Pkey read from the grid row.
                objTela.Carregar(new clsTitulo_Receber(null) { ID = iID, Pkey = sPkey });
                Util.Trabalho.Descansar();
                objTela.ShowDialog(this);
                bMovimentou = objTela.Movimentou;
            }
            else
            {
                Manutencao_Titulos.Titulo_Pagar.frmTitulo_Pagar objTela = new Manutencao_Titulos.Titulo_Pagar.frmTitulo_Pagar(false);
                objTela.Carregar(new clsTitulo_Pagar(null) { ID = iID, Pkey = sPkey });
                Util.Trabalho.Descansar();
                objTela.ShowDialog(this);
                bMovimentou = objTela.Movimentou;
            }

            // The grid is reloaded only when the title screen reports Movimentou; closing it
            // without changes costs no query.
            if (bMovimentou)
            {
                Alterou_Titulos = true;
                Carregar_Titulos();
            }
        }

        //----------------[0.40 - CMC7]---------------//

        /// <summary>
        /// Agenda a leitura do CMC7. EditValueChanged e a tecla Enter podem disparar juntos, então só roda uma vez.
        /// </summary>
        private void Agendar_Leitura_CMC7()
        {
            // A read that is already queued absorbs any further trigger.
            if (myLeitura_Agendada) return;

            myLeitura_Agendada = true;
            // BeginInvoke runs the read after the current event handler returns, so an Enter key
            // and a text change from one scan produce a single read.
            BeginInvoke(new Action(Ler_CMC7));
        }

        private void Ler_CMC7()
        {
            // The text is captured first because the next step empties the field.
            string sCMC7 = textEdit_CMC7.Text;

            // Limpa o campo ANTES da consulta: a leitora pode mandar o próximo cheque a qualquer momento.
            myCarregando = true;
            try
            {
                // Clearing the field raises EditValueChanged; myCarregando makes that handler
                // ignore it.
                textEdit_CMC7.EditValue = null;
            }
            finally
            {
                myCarregando = false;
                // The queued-read flag is reset as soon as the field is empty, so the next scanned
                // cheque can queue its own read.
                myLeitura_Agendada = false;
            }

            string sBanco_ID = string.Empty;
            string sAgencia = string.Empty;
            string sConta = string.Empty;
            string sNumero = string.Empty;

            ConexaoSqlClient objConexao = null;
            Exception objErro = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myCheque.Conexao = objConexao;

                // The cheque object turns the raw string into bank ID, agency, account and number.
                objErro = myCheque.Ler_CMC7(sCMC7, out sBanco_ID, out sAgencia, out sConta, out sNumero);
            }
            catch (Exception objExcecao)
            {
                objErro = objExcecao;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
                myCheque.Conexao = null;
            }

            if (objErro != null)
            {
                // After an error, focus returns to the reader field so the cheque can be passed
                // again.
                Util.Erros.Processar_Erro(objErro, null);
                textEdit_CMC7.Focus();
                textEdit_CMC7.SelectAll();
                return;
            }

            // The bank is set from its ID alone, the same way Carregar does it.
            caltarixFiltro_Banco.Banco = new clsBanco(Util.Sessao.Sessao_Atual) { ID = sBanco_ID };
            textEdit_Agencia.Text = sAgencia;
            textEdit_Conta.Text = sConta;
            textEdit_Numero.Text = sNumero;

            // Focus moves to Bom para, the first field the reader does not fill.
            dateEdit_Bom_Para.Focus();
        }
        
        // -----------------------------------------------//

        private void Salvar()
        {
            // Copies the screen into myCheque, checks the pre-dated rule and then saves or only
            // validates.
            clsBanco objBanco_Preenchido = caltarixFiltro_Banco.Banco;

            myCheque.Banco_ID = objBanco_Preenchido == null ? string.Empty : objBanco_Preenchido.ID;
            myCheque.Agencia = textEdit_Agencia.Text.Trim();
            myCheque.Conta = textEdit_Conta.Text.Trim();
            myCheque.Numero = textEdit_Numero.Text.Trim();
            // An empty date becomes DateTime.MinValue; Carregar turns MinValue back into an empty
            // editor.
            myCheque.Bom_Para = dateEdit_Bom_Para.EditValue == null ? DateTime.MinValue : dateEdit_Bom_Para.DateTime.Date;
            myCheque.Valor = textEdit_Valor.CALTARIX_ToDecimal();
            myCheque.Emitente = textEdit_Emitente.Text.Trim();
            // A null radio value counts as "F", so any value other than "J" means an individual.
            myCheque.Tipo_Emitente = (radioGroup_Tipo.EditValue ?? "F").ToString() == "J"
                ? clsCheque.eTipo_Emitente.Juridica
                : clsCheque.eTipo_Emitente.Fisica;
            myCheque.CPF_CNPJ = textEdit_CPF_CNPJ.Text.Trim();
            myCheque.RG_IE = textEdit_RG_IE.Text.Trim();

            // Pré-datado tem que ter bom para depois de hoje.
            if (mySomente_Preencher && !myA_Vista && myCheque.Bom_Para != DateTime.MinValue && myCheque.Bom_Para.Date <= Hoje)
            {
                // With Hoje on 10/05, a Bom para of 10/05 is rejected and 11/05 passes. An empty
                // date skips this check and is left to Validar.
                Util.Erros.Processar_Erro(new MensagemInformativa_Exception("O cheque pré-datado precisa ter o bom para depois de hoje."), null);
                return;
            }

            ConexaoSqlClient objConexao = null;
            Exception objErro = null;

            try
            {
                Util.Trabalho.Iniciar();

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myCheque.Conexao = objConexao;

                // In fill-only mode only Validar runs, so this form does not persist the cheque
                // and the caller receives it filled in.
                objErro = mySomente_Preencher ? myCheque.Validar() : myCheque.Salvar();
            }
            catch (Exception objExcecao)
            {
                objErro = objExcecao;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
                myCheque.Conexao = null;
            }

            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro, null);
                return;
            }

            // DialogResult OK is set only after a successful save or validation.
            DialogResult = DialogResult.OK;
            Close();
        }

        #region "Mecanismos de Carregamento e Inicialização dos Componentes"

        /// <summary>
        /// Fills the screen from myCheque; for a new cheque it sets defaults instead.
        /// </summary>
        private void Carregar()
        {
            ConexaoSqlClient objConexao = null;
            Exception objErro = null;

            try
            {
                Util.Trabalho.Iniciar();

                // myCarregando is set here and reset in finally, so event handlers that check it
                // ignore the values written during the fill.
                myCarregando = true;
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // The bank list is loaded before any Banco is assigned to the lookup.
                caltarixFiltro_Banco.CALTARIX_Carregar(objConexao);

                if (myCheque.Novo)
                {
                    Text = "Novo Cheque";
                    // Only a new cheque takes Hoje from the server date; otherwise Hoje keeps the
                    // local DateTime.Today.
                    this.Hoje = objConexao.Pegar_Data_Servidor().Date;
                    dateEdit_Bom_Para.DateTime = Hoje;
                    radioGroup_Tipo.EditValue = "F";

                    // O recebimento abre o cheque já com o valor do título; o pré-datado começa em amanhã.
                    if (mySomente_Preencher)
                    {
                        Text = myA_Vista ? "Cheque à Vista do Recebimento" : "Cheque Pré-datado do Recebimento";
                        textEdit_Valor.EditValue = myValor_Fixo;
                        // With Hoje on 10/05 the date starts at 11/05, which already satisfies the
                        // pre-dated check in Salvar.
                        if (!myA_Vista) dateEdit_Bom_Para.DateTime = Hoje.AddDays(1);
                    }

                    // Cheque para os títulos marcados: já abre com os dados do emitente.
                    if (myCheque.Tem_Titulos_Pendentes)
                    {
                        // This block runs after the fill-only block, so its caption replaces the
                        // one set there.
                        Text = "Novo Cheque para os Títulos Marcados";
                        textEdit_Emitente.Text = myCheque.Emitente;
                        radioGroup_Tipo.EditValue = myCheque.Tipo_Emitente == clsCheque.eTipo_Emitente.Juridica ? "J" : "F";
                        textEdit_CPF_CNPJ.Text = myCheque.CPF_CNPJ;
                        textEdit_RG_IE.Text = myCheque.RG_IE;
                    }
                }
                else
                {
                    Text = "Cheque " + myCheque.Numero + (myCheque.Proprio ? " (emitido pela empresa)" : string.Empty);

                    if (!string.IsNullOrWhiteSpace(myCheque.Banco_ID))
                        caltarixFiltro_Banco.Banco = new clsBanco(Util.Sessao.Sessao_Atual) { ID = myCheque.Banco_ID };

                    textEdit_Agencia.Text = myCheque.Agencia;
                    textEdit_Conta.Text = myCheque.Conta;
                    textEdit_Numero.Text = myCheque.Numero;
                    // MinValue means no date and leaves the editor empty.
                    dateEdit_Bom_Para.EditValue = myCheque.Bom_Para == DateTime.MinValue ? (DateTime?)null : myCheque.Bom_Para.Date;
                    textEdit_Valor.EditValue = myCheque.Valor;
                    textEdit_Emitente.Text = myCheque.Emitente;
                    radioGroup_Tipo.EditValue = myCheque.Tipo_Emitente == clsCheque.eTipo_Emitente.Juridica ? "J" : "F";
                    textEdit_CPF_CNPJ.Text = myCheque.CPF_CNPJ;
                    textEdit_RG_IE.Text = myCheque.RG_IE;
                }
            }
            catch (Exception objExcecao)
            {
                objErro = objExcecao;
            }
            finally
            {
                myCarregando = false;
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }

            // A load error is reported, but permissions and titles are still applied to whatever
            // was filled.
            if (objErro != null)
                Util.Erros.Processar_Erro(objErro, null);

            Aplicar_Permissoes();

            // Em cheque novo o grid fica de fora: só aparece quando o cheque já tem títulos.
            bool bMostrar_Titulos = !myCheque.Novo || myCheque.Tem_Titulos_Pendentes;
            // The group is shown for saved cheques, and for new cheques only when they already
            // have pending titles.
            layoutControlGroup_Titulos.Visibility = bMostrar_Titulos ? LayoutVisibility.Always : LayoutVisibility.Never;
            if (bMostrar_Titulos) Carregar_Titulos();
        }

        private void Inicializar_Componentes()
        {
            // Each constructor calls this method after setting the mode flags, because the button
            // type depends on mySomente_Preencher; both button types run Salvar.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(mySomente_Preencher ? ExtXtraForm.eTP_Conf.Ok : ExtXtraForm.eTP_Conf.Salvar, Salvar);
            textEdit_Valor.CALTARIX_Ajustar_Campo_Numerico();
            // The value editor starts at 0 and not empty.
            textEdit_Valor.EditValue = 0M;
            textEdit_Emitente.Properties.CharacterCasing = CharacterCasing.Upper;
            caltarixFiltro_Banco.CALTARIX_Permitir_Opcao_Todos = false;

            // Banda do CMC7: passar o cheque na leitora joga o texto e uma quebra de linha. Se a leitura for automática na digitação, funciona com qualquer leitora.
            textEdit_CMC7.Properties.MaxLength = 34;
            // Reading starts automatically when the text reaches the 34-character maximum, and is
            // skipped while the field is being filled by code.
            textEdit_CMC7.EditValueChanged += (s, e) => { if (!myCarregando && textEdit_CMC7.Text.Length == 34) Agendar_Leitura_CMC7(); };
            textEdit_CMC7.KeyDown += (s, e) =>
            {
                // Enter on non-blank text also starts a read; the key is suppressed so it goes no
                // further.
                if (e.KeyCode != Keys.Return) return;
                e.Handled = true;
                e.SuppressKeyPress = true;
                if (textEdit_CMC7.Text.Trim().Length > 0) Agendar_Leitura_CMC7();
            };

            // Grid dos títulos: duplo clique abre o título.
            gridView_Titulos.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False
            });
            gridView_Titulos.DoubleClick += (s, e) =>
            {
                // The hit test uses the current mouse position; only data rows (handle of zero or
                // more) open a title, so a double-click on a header or empty area does nothing.
                var objHitInfo = gridView_Titulos.CalcHitInfo(gridControl_Titulos.PointToClient(MousePosition));
                if (objHitInfo.InRow && objHitInfo.RowHandle >= 0) Detalhar_Titulo();
            };
            simpleButton_Remover_Vinculo.Click += (s, e) => Remover_Vinculo();
            simpleButton_Detalhar_Titulo.Click += (s, e) => Detalhar_Titulo();
        }
        
        #endregion
        #region "Código do Designer"

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // No designer o form é só um rascunho: não pode ir ao banco.
            if (Program.IsInDesignMode(this) || myCheque == null) return;

            // Loading runs only when a cheque object was supplied and the form is not in the
            // designer.
            Carregar();
        }
        
        #endregion

        #endregion

        /*[=======================================================]*/

        #region Construtores

        public frmCheque()
        {
            // The parameterless constructor only builds the controls; with no cheque, OnLoad skips
            // loading.
            InitializeComponent();
        }

        public frmCheque(Manutencao_Cheque objCheque) : this()
        {
            // Normal mode: the form saves the cheque itself.
            myCheque = objCheque;
            Inicializar_Componentes();
        }

        /// <summary>Abre com o valor e o bom para já prontos: o cheque chega de fora com os dados do título.</summary>
        public frmCheque(Manutencao_Cheque objCheque, decimal dValor, bool bA_Vista) : this()
        {
            // Fill-only mode: the value and the cash/pre-dated choice arrive from the caller and
            // must be set before Inicializar_Componentes.
            myCheque = objCheque;
            mySomente_Preencher = true;
            myA_Vista = bA_Vista;
            myValor_Fixo = dValor;
            Inicializar_Componentes();
        }

        #endregion

        /*[=======================================================]*/
    }
}
