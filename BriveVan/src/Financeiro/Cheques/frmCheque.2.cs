/*
 * Edits one check held in a Manutencao_Cheque, along with its issuer and the titles linked to it.
 * The constructor that takes the check stores it and wires the events, and OnLoad then runs
 * Carregar, which fills the fields, calls Aplicar_Permissoes and loads the titles grid. A swipe in
 * the check reader is parsed later through a posted call, which fills in bank, agency, account and
 * number. Each database step opens its own ConexaoSqlClient, puts it in myCheque.Conexao for that
 * call only, then closes and clears it in finally. Errors, whether thrown or returned as an
 * Exception, are shown through Util.Erros.Processar_Erro only after the wait indicator and the
 * connection are released.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using CALTARIX;
using BriveVan.Negocios.Financeiro.Cheques;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using BriveVan.Financeiro.Manutencao_Titulos.Titulo_Pagar;
using BriveVan.Financeiro.Manutencao_Titulos.Titulo_Receber;

namespace BriveVan.Financeiro.Cheques
{
    /// <summary>
	/// Tela do cheque: cadastro e alteração dos dados do cheque e do emitente,
	/// com a lista dos títulos vinculados a ele.
    /// </summary>
    public partial class frmCheque : XtraForm
    {
        /// <summary>
        /// The check being edited. It stays null with the parameterless constructor, and then
        /// OnLoad skips loading.
        /// </summary>
        private Manutencao_Cheque myCheque;
        /// <summary>
        /// True while the form writes fields itself, so the CMC7 EditValueChanged handler does not
        /// start a read. Without it, clearing the reader field in Ler_CMC7 could trigger another
        /// read.
        /// </summary>
        private bool myCarregando = false;
        /// <summary>
        /// Keeps one swipe from queueing two reads. For example, the 34th character schedules a
        /// read, and an Enter that arrives before the posted call runs is then ignored.
        /// </summary>
        private bool myLeitura_Agendada = false;
		
		/// <summary>
		/// Lets the caller know, after the dialog closes, that links or titles changed. It is set
		/// by an unlink on a saved check or when the title detail form reports a movement.
		/// </summary>
		public bool Alterou_Titulos { get; private set; } = false;

        /// <summary>
        /// Only builds the controls. Events and the check are wired by the other constructor.
        /// </summary>
        public frmCheque() : 
            base()
        { 
            InitializeComponent();
        }

		/// <summary>
		/// Chains to this() so InitializeComponent has created every control before
		/// Inicializar_Componentes touches them.
		/// </summary>
		public frmCheque(Manutencao_Cheque objCheque) :
            this()
        {
            myCheque = objCheque;
			
			Inicializar_Componentes();
        }

        #region Métodos de inicialização e carregamento

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            
            // Nothing is loaded in the designer or when no check was given.
            if (Program.IsInDesignMode(this) || myCheque == null)
                return;

            Carregar();
        }

        private void Inicializar_Componentes()
        {
            // Hands Salvar to the CALTARIX extension along with eTP_Conf.Ping.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ping,  Salvar);

			textEdit_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            // Starts at zero, so Salvar reads 0 when the field is left untouched.
            textEdit_Valor.EditValue = decimal.Zero;

			textEdit_Emitente.Properties.CharacterCasing = CharacterCasing.Upper;
			
			caltarixFiltro_Banco.CALTARIX_Permitir_Opcao_Todos = false;

            // Leitura da folha na leitora de cheques: ao completar 34 caracteres ou com Enter dispara a leitura
            textEdit_CMC7.Properties.MaxLength = 34;
            // A length of exactly 34 matches MaxLength, so a full reader string starts the read
            // with no Enter. The myCarregando check blocks the change made when Ler_CMC7 clears
            // the field.
            textEdit_CMC7.EditValueChanged += (s, e) => 
            {
                if (!myCarregando && textEdit_CMC7.Text.Length == 34)
                    Agendar_Leitura_CMC7();
            };
            textEdit_CMC7.KeyDown += (s, e) => 
            {
                if (e.KeyCode != Keys.Return)
                    return;

                // Marking the key handled and suppressed keeps Enter from being processed further
                // by the form.
                e.Handled = true;
                e.SuppressKeyPress = true;

                // Enter on blank text does nothing. A shorter, partial string is still sent on,
                // and Ler_CMC7 decides whether it is valid.
                if (textEdit_CMC7.Text.Trim().Length > 0)
                    Agendar_Leitura_CMC7();
            };

            // Titulos associados
			gridView_Titulos.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos() 
				{ 
					Editavel = DevExpress.Utils.DefaultBoolean.False,
					Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False, 
					Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
					Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
					Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False
				}
			);
			gridView_Titulos.DoubleClick += (s, e) => 
            {
                // Hit-tests the current mouse position in grid coordinates. Only a double-click on
                // a data row opens the title, since InRow is false on headers and empty space and
                // group rows have negative handles.
                GridHitInfo objHit = gridView_Titulos.CalcHitInfo(gridControl_Titulos.PointToClient(Control.MousePosition));

                if (objHit.InRow && objHit.RowHandle >= 0)
                    Detalhar_Titulo();
			};

            simpleButton_Remover_Vinculo.Click += (s, e) => Remover_Vinculo();

            simpleButton_Detalhar_Titulo.Click += (s, e) => Detalhar_Titulo();
        }

        private void Carregar()
        {
            ConexaoSqlClient objConexao = null;
            Exception objEx = null;
			
			try
			{
				Util.Trabalho.Iniciar(true);

				// Fields below are filled by code, so the reader handler must stay idle until
				// finally resets the flag.
				myCarregando = true;

				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

				// The bank lookup is loaded before any Banco is assigned to it below.
				caltarixFiltro_Banco.CALTARIX_Carregar(objConexao);

				if (myCheque.Novo)
				{
					this.Text = "Novo Cheque";

					// A new check defaults to the server's date, not the local machine's.
					dateEdit_Bom_Para.DateTime = objConexao.Pegar_Data_Servidor().Date;
                    
					radioGroup_Tipo.EditValue = "F";

                    // A new check made for marked titles is prefilled with the issuer data that
                    // myCheque already carries.
                    if (myCheque.Tem_Titulos_Pendentes)
                    {
                        this.Text = "Novo Cheque para os Títulos Marcados";

                        textEdit_Emitente.Text = myCheque.Emitente;
                        radioGroup_Tipo.EditValue = myCheque.Tipo_Emitente == clsCheque.eTipo_Emitente.Jurídica ? "J" : "F";
                        textEdit_CPF_CNPJ.Text = myCheque.CPF_CNPJ;
                        textEdit_RG_IE.Text = myCheque.RG_IE;
                    }
				}
				else
				{
					this.Text = "Cheque " + myCheque.Numero + (myCheque.Proprio ? " (emitido pela empresa)" : string.Empty);

					if (!string.IsNullOrWhiteSpace(myCheque.Banco_ID))
					{
						clsBanco objBanco = new clsBanco(Util.Sessao.Sessao_Atual);
						objBanco.ID = myCheque.Banco_ID;
						caltarixFiltro_Banco.Banco = objBanco;
					}

					textEdit_Agencia.Text = myCheque.Agencia;
					textEdit_Conta.Text = myCheque.Conta;
					textEdit_Numero.Text = myCheque.Numero;
					// DateTime.MinValue marks "no date" and shows as an empty editor. Salvar maps
					// an empty editor back to MinValue.
					if (myCheque.Bom_Para == DateTime.MinValue)
						dateEdit_Bom_Para.EditValue = null;
					else
						dateEdit_Bom_Para.DateTime = myCheque.Bom_Para.Date;
					textEdit_Valor.EditValue = myCheque.Valor;
					textEdit_Emitente.Text = myCheque.Emitente;
					radioGroup_Tipo.EditValue = myCheque.Tipo_Emitente == clsCheque.eTipo_Emitente.Jurídica ? "J" : "F";
					textEdit_CPF_CNPJ.Text = myCheque.CPF_CNPJ;
					textEdit_RG_IE.Text = myCheque.RG_IE;
				}
			}
			catch (Exception ex)
			{
				objEx = ex;
			}
			finally
			{
                myCarregando = false;

				Util.Trabalho.Descansar();

				if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
					objConexao.Fechar(); 
			}

			// The error is shown only after finally has closed the connection and released the
			// wait indicator.
			if (objEx != null)
				Util.Erros.Processar_Erro(objEx);

            // Permissions and the titles grid are still applied even when loading failed.
            Aplicar_Permissoes();

            // Grid de títulos: escondido só no cheque novo sem títulos marcados
            bool bMostrar_Titulos = !myCheque.Novo || myCheque.Tem_Titulos_Pendentes;
            // The grid is hidden only for a new check with no marked titles. A saved check always
            // shows it, even when it is empty.
            layoutControlGroup_Titulos.Visibility = bMostrar_Titulos ? LayoutVisibility.Always : LayoutVisibility.Never;
            if (bMostrar_Titulos)
                Carregar_Titulos();
        }
		
		/// <summary>
        /// Habilita os campos conforme as permissões de alteração do cheque
        /// </summary>
        private void Aplicar_Permissoes()
		{
            // There are three permission levels, and a new check may edit everything. For example,
            // a saved check with Permite_Alterar true and Permite_Alterar_Banco false keeps the
            // issuer fields editable, makes bank, agency and account read-only, and hides the
            // reader field.
            bool bNovo = myCheque.Novo;
            bool bPode_Editar = bNovo || myCheque.Permite_Alterar;
            bool bPode_Dados = bNovo || myCheque.Permite_Alterar_Dados;
            bool bPode_Banco = bNovo || myCheque.Permite_Alterar_Banco;

            // Leitura do cheque: só com permissão de alterar o banco
            layoutControlItem_CMC7.Visibility = bPode_Banco ? LayoutVisibility.Always : LayoutVisibility.Never;

            caltarixFiltro_Banco .Enabled = bPode_Banco;
            foreach (TextEdit objTE in new TextEdit[] { textEdit_Agencia, textEdit_Conta })
            {
                // Read-only fields also lose TabStop, so tabbing skips over locked fields.
                objTE.Properties.ReadOnly = !bPode_Banco;
                objTE.TabStop = bPode_Banco;
            }
            foreach (TextEdit objTE in new TextEdit[] { textEdit_Numero, textEdit_Valor })
            {
                objTE.Properties.ReadOnly = !bPode_Dados;
                objTE.TabStop = bPode_Dados;
            }
            dateEdit_Bom_Para.Properties.ReadOnly = !bPode_Dados;
            dateEdit_Bom_Para.TabStop = bPode_Dados;
			
            foreach (TextEdit objTE in new TextEdit[] { textEdit_Emitente, textEdit_CPF_CNPJ, textEdit_RG_IE })
            {
                objTE.Properties.ReadOnly = !bPode_Editar;
                objTE.TabStop = bPode_Editar;
            }
            radioGroup_Tipo.Properties.ReadOnly = !bPode_Editar;
            radioGroup_Tipo.TabStop = bPode_Editar;

            // On a check the company issued itself, the issuer fields are relabelled as the payee.
            if (myCheque.Proprio)
            {
                layoutControlGroup_Emitente.Text = "Favorecido";
                layoutControlItem_Emitente.Text = "Favorecido:";
            }

			labelControl_Aviso.Text = myCheque.Aviso;
			// The warning row is shown only when Aviso has non-blank text.
			layoutControlItem_Aviso.Visibility = string.IsNullOrWhiteSpace(myCheque.Aviso) ? LayoutVisibility.Never : LayoutVisibility.Always;
			
            SimpleButton objOK = this.CALTARIX_Pegar_Botao_Confirmacao();
            // The confirm button follows the general edit permission. The null check covers forms
            // where the extension finds no button.
            if (objOK != null)
                objOK.Enabled = bPode_Editar;
        }

		/// <summary>
        /// Títulos vinculados ao cheque
		/// </summary>
        private void Carregar_Titulos()
        {
            DataTable objDT = null;
            ConexaoSqlClient objConexao = null;
            Exception objEx = null;

            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The connection is attached only for this call and detached in finally.
                myCheque.Conexao = objConexao;
                objEx = myCheque.Carregar_Titulos(out objDT);
            }
            catch (Exception ex)
            {
                objEx = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
                myCheque.Conexao = null;
            }

            // On error the grid keeps its previous data and count.
            if (objEx != null)
            {
                Util.Erros.Processar_Erro(objEx);
                return;
            }

            gridControl_Titulos.DataSource = objDT;
            // A null table counts as zero, giving "Títulos associados (0)".
            layoutControlGroup_Titulos.Text = string.Format("Títulos associados ({0})", objDT == null ? 0 : objDT.Rows.Count);
        }

        /// <summary>
        /// Pega o título focado no grid, na forma que o Manutencao_Cheque pede
        /// </summary>
        private bool Pegar_Titulo_Focado(out string sPkey, out int iID, out bool bReceber, out bool bNa_Baixa, out string sDescricao)
        {
            sPkey = string.Empty;
            iID = 0;
            bReceber = false;
            bNa_Baixa = false;
            sDescricao = string.Empty;

            // Null when no row is focused, for example on an empty grid. In that case the user is
            // told to pick a title and the method returns false.
            DataRow objLinha = (gridView_Titulos.GetFocusedRow() as DataRowView)?.Row;

            if (objLinha == null)
            {
                Util.Mensagem.Exibir_Informacao("Escolha um título na lista.");
                return false;
            }

            // GridCol_Pkey and Receber are read from the bound table even though the grid has no
            // columns for them.
            sPkey = objLinha["GridCol_Pkey"].ToString();
            iID = Convert.ToInt32(objLinha["GridCol_ID"]);
            bReceber = Convert.ToBoolean(objLinha["Receber"]);
            // A DBNull in the Na baixa column counts as false.
            bNa_Baixa = objLinha["GridCol_Na_Baixa"] != DBNull.Value && Convert.ToBoolean(objLinha["GridCol_Na_Baixa"]);
            // For example, ID 15, document "NF 100 " and party "CLIENTE X" give "15 (NF 100 -
            // CLIENTE X)".
            sDescricao = string.Format("{0} ({1} - {2})", iID, objLinha["GridCol_Documento"].ToString().Trim(), objLinha["GridCol_Parte"].ToString().Trim());

            return true;
        }

        /// <summary>
        /// Tira o título do cheque - pergunta antes só no cheque já gravado e com o título fora da baixa
        /// </summary>
        private void Remover_Vinculo()
        {
            if (!Pegar_Titulo_Focado(out string sPkey, out int iID, out bool bReceber, out bool bNa_Baixa, out string sDescricao))
                return;

            // Confirmation is asked only for a saved check whose title is outside the baixa. A new
            // check, or a title in the baixa, is unlinked without asking.
            if (!myCheque.Novo && !bNa_Baixa && Util.Mensagem.Exibir_Pergunta_Sim_Nao("Tirar o título " + sDescricao + " deste cheque? O título e o cheque continuam cadastrados; só o vínculo entre eles sai.") != DialogResult.Yes)
                return;

            ConexaoSqlClient objConexao = null;
            Exception objEx = null;

            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myCheque.Conexao = objConexao;
                // The baixa flag goes to Desvincular_Titulo together with the key and the
                // receivable/payable side.
                objEx = myCheque.Desvincular_Titulo(sPkey, bReceber, bNa_Baixa);
            }
            catch (Exception ex)
            {
                objEx = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
                myCheque.Conexao = null;
            }

            if (objEx != null)
            {
                Util.Erros.Processar_Erro(objEx);
                return;
            }

            // A new check is not yet stored, so the caller is not told about the change.
            if (!myCheque.Novo)
                Alterou_Titulos = true;

            // Reloads the grid so both the list and the count in the group caption match the
            // result.
            Carregar_Titulos();
        }

        /// <summary>
        /// Abre o título na manutenção de título (receber/pagar deriva da coluna Receber da linha)
        /// </summary>
        private void Detalhar_Titulo()
        {
            // Only the key, the ID and the side are needed here, so the other outputs are
            // discarded.
            if (!Pegar_Titulo_Focado(out string sPkey, out int iID, out bool bReceber, out _, out _))
                return;

            Util.Trabalho.Iniciar(true);

            bool bMovimentou;

            if (bReceber)
            {
                frmTitulo_Receber objForm = new frmTitulo_Receber(false);
                // The title is loaded before Descansar, so the wait indicator covers the load but
                // not the time the dialog stays open.
                objForm.Carregar(new clsTitulo_Receber(null) { ID = iID, Pkey = sPkey });
                Util.Trabalho.Descansar();
                objForm.ShowDialog(this);
                bMovimentou = objForm.Movimentou;
            }
            else
            {
                frmTitulo_Pagar objForm = new frmTitulo_Pagar(false);
                objForm.Carregar(new clsTitulo_Pagar(null) { ID = iID, Pkey = sPkey });
                Util.Trabalho.Descansar();
                objForm.ShowDialog(this);
                bMovimentou = objForm.Movimentou;
            }

            // The grid is reloaded and the caller flagged only when the detail form reports a
            // movement.
            if (bMovimentou)
            {
                Alterou_Titulos = true;
                Carregar_Titulos();
            }
        }
        #endregion

        #region Métodos de eventos locais
		/// <summary>
        /// Agenda a leitura da folha pra sair do evento do TextEdit (evitar recursão do EditValueChanged)
        /// </summary>
        private void Agendar_Leitura_CMC7()
        {
            if (myLeitura_Agendada)
                return;

            myLeitura_Agendada = true;
            // BeginInvoke posts the read to the message loop, so it runs after the current
            // TextEdit event has returned, and the field can then be cleared safely.
            BeginInvoke(new Action(Ler_CMC7));
        }
        #endregion

        #region Métodos auxiliares
		/// <summary>
        /// Interpreta a leitura da folha e preenche banco, agência, conta e número
        /// </summary>
        private void Ler_CMC7()
        {
            // The text is captured before the field is cleared below.
            string sCMC7 = textEdit_CMC7.Text;
            
            myCarregando = true;
            
            try
            {
                // The field is cleared while myCarregando is set, so this change schedules no new
                // read. Both flags are reset in finally, ready for the next swipe.
                textEdit_CMC7.EditValue = null;
            }
            finally
            {
                myCarregando = false;
                myLeitura_Agendada = false;
            }

            string sBanco_ID = string.Empty;
            string sAgencia = string.Empty;
            string sConta = string.Empty;
            string sNumero = string.Empty;
            
            ConexaoSqlClient objConexao = null;
            Exception objEx = null;
            
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myCheque.Conexao = objConexao;
                // myCheque.Ler_CMC7 splits the string into its parts and returns an Exception
                // instead of throwing when it cannot.
                objEx = myCheque.Ler_CMC7(sCMC7, out sBanco_ID, out sAgencia, out sConta, out sNumero);
            }
            catch (Exception ex)
            {
                objEx = ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
                myCheque.Conexao = null;
            }

            if (objEx != null)
            {
                Util.Erros.Processar_Erro(objEx);
                // On failure, focus goes back to the reader field so the check can be passed
                // again.
                textEdit_CMC7.Focus();
                textEdit_CMC7.SelectAll();
            }
            else
            {
                clsBanco objBanco = new clsBanco(Util.Sessao.Sessao_Atual);
                objBanco.ID = sBanco_ID;
                // A new clsBanco carrying only the ID is enough to select the bank in the lookup,
                // just as in Carregar.
                caltarixFiltro_Banco.Banco = objBanco;

                textEdit_Agencia.Text = sAgencia;
                textEdit_Conta.Text = sConta;
                textEdit_Numero.Text = sNumero;

                // Focus moves to the date, the next field the reader does not fill.
                dateEdit_Bom_Para.Focus();
            }
        }
		
		/// <summary>
        /// Passa os campos da tela para o cheque e grava
        /// </summary>
        private void Salvar()
        {
            // A lookup with no bank selected is stored as an empty Banco_ID.
            clsBanco objBanco = caltarixFiltro_Banco.Banco;

            myCheque.Banco_ID = objBanco == null ? string.Empty : objBanco.ID;
            myCheque.Agencia = textEdit_Agencia.Text.Trim();
            myCheque.Conta = textEdit_Conta.Text.Trim();
            myCheque.Numero = textEdit_Numero.Text.Trim();
            // An empty date becomes DateTime.MinValue, the same "no date" marker Carregar reads.
            myCheque.Bom_Para = dateEdit_Bom_Para.EditValue == null ? DateTime.MinValue : dateEdit_Bom_Para.DateTime.Date;
            myCheque.Valor = textEdit_Valor.CALTARIX_ToDecimal(decimal.Zero, "");
            myCheque.Emitente = textEdit_Emitente.Text.Trim();
            // A null radio value is treated as "F", so the type falls back to Física.
            myCheque.Tipo_Emitente = ((radioGroup_Tipo.EditValue ?? "F").ToString() == "J") ? clsCheque.eTipo_Emitente.Jurídica : clsCheque.eTipo_Emitente.Física;
            myCheque.CPF_CNPJ = textEdit_CPF_CNPJ.Text.Trim();
            myCheque.RG_IE = textEdit_RG_IE.Text.Trim();

            ConexaoSqlClient objConexao = null;
            Exception objEx = null;
			
			try
			{
				Util.Trabalho.Iniciar(true);
					
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
				
				myCheque.Conexao = objConexao;
				
				// myCheque.Salvar reports failure by returning an Exception, which is handled the
				// same way as a thrown one.
				objEx = myCheque.Salvar();
			}
			catch (Exception ex)
			{
				objEx = ex;
			}
			finally
			{
				Util.Trabalho.Descansar();
				
				if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
					objConexao.Fechar();
				
				myCheque.Conexao = null;
			}
			
			// On error the form stays open with everything the user entered.
			if (objEx != null)
			{
				Util.Erros.Processar_Erro(objEx);
				return;
			}
			
            // DialogResult.OK tells the caller the check was saved.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion
    }
}
