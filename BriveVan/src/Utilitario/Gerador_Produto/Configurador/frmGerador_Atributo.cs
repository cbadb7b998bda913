/*
 * Edits one question (attribute) of a product generator. The constructor builds the controls and
 * wires their events. To edit an existing attribute the caller sets ID and then calls Carregar. To
 * create one the caller leaves ID at Int32.MinValue, and may call Somente_Comercial to force the
 * commercial flag. Ajustar_Comercial keeps the Comercial and Linha à parte checks in line with the
 * chosen value type whenever either one changes. Salvar validates the input, rejects duplicates
 * and disallowed commercial or TAG changes, then writes the attribute and an audit event in one
 * transaction, using the previous values that Carregar captured.
 */
using System;
using System.Windows.Forms;

using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace BriveVan.Utilitario.Gerador_Produto.Configurador
{
	/// <summary>
	/// Atributo = Pergunta do Assistente de Venda. O Usuario dispara o que o 
	/// Gerador de Produtos vai fazer no cadastro do produto ao ser "gerado".
	/// </summary>
	public class frmGerador_Atributo : XtraForm
	{
		#region [ Propriedades ]

		/// <summary>
		/// Int32.MinValue marks a new attribute. The Nome focus handler, ehInclusao in Salvar and
		/// the audit texts all test this sentinel, so a caller editing an attribute must set the
		/// real ID before calling Carregar.
		/// </summary>
		public Int32 ID { get; set; } = Int32.MinValue;
		#endregion
		#region [ Membros ]

		/// <summary>
		/// Generator that owns the attribute, fixed at construction. Every generator query, the
		/// Gerador_Produto link on save and the gerad_id audit entry use it.
		/// </summary>
		private Int32 myGratr_gerad_id;

		/// <summary>
		/// Flags as Carregar read them from the record, and false on a new attribute. Salvar uses
		/// myComercial_Anterior to decide whether the Sob Projeto check applies, and both flags
		/// feed the "anterior" audit entries.
		/// </summary>
		private Boolean myComercial_Anterior;
		private Boolean myLinha_A_Parte_Anterior;

		/// <summary>
		/// Name and alias as loaded, kept only for the audit log. On inclusion the log writes empty
		/// strings in their place.
		/// </summary>
		private String myNome_Anterior = String.Empty;
		private String myApelido_Anterior = String.Empty;

		/// <summary>
		/// Warning that Salvar shows when a new non-commercial attribute is refused. Because it is
		/// internal, other classes in the same assembly can reach it.
		/// </summary>
		internal const String cntMensagem_Produto_Gerado = "Este gerador já gerou produtos, contando os gerados pelo teste \"Em Modo Real\", e não aceita mais atributo que entre na TAG.\r\n\r\nA TAG de cada produto gerado guarda uma posição para cada atributo, na ordem dos atributos. Com um atributo a mais, nenhuma configuração volta a bater com os produtos já gerados, e o gerador criaria outro produto para uma configuração que já existe.\r\n\r\nSó é possível incluir atributo comercial, que não entra na TAG. Ele só vale em gerador no modo Sob Projeto.";
		#endregion
		#region [ Construtores ]

		/// <summary>
		/// InitializeComponent must run before Inicializar_Componentes, because the latter fills
		/// and wires controls that the former creates.
		/// </summary>
		public frmGerador_Atributo (Int32 gratr_gerad_id)
		{
			myGratr_gerad_id = gratr_gerad_id;

			InitializeComponent ();

			Inicializar_Componentes ();

			textEdit_Nome.LostFocus += (s, e) =>
			{
				// Only while creating: each time Nome loses focus the alias is rebuilt from it,
				// overwriting any alias typed by hand. For example, " Largura da peca " becomes
				// "LARGURA_DA_PECA". Replace swaps every space, so two spaces in a row give two
				// underscores. When editing, the alias is left alone.
				if (ID == Int32.MinValue)
				{
					textEdit_Apelido.Text = textEdit_Nome.Text.Trim ().CALTARIX_Remover_Acentos().ToUpper().Replace(" ", "_");
                }
			};

			// Final do Construtor
		}
		#endregion

		#region [ Métodos Privados ]

		private void Inicializar_Componentes ()
		{
			// Hands Salvar to the shared form helper with the Salvar configuration. This is the
			// only reference to Salvar in the class, so saving starts only through what that
			// helper wires up.
			BriveVan.Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16 (this, Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

			// HideTextEditor blocks typing in the combo, so the type can only be one of the four
			// items added below.
			comboBoxEdit_Tipo.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
			comboBoxEdit_Tipo.Properties.BeginUpdate ();
			// Each item's key is the eTipoValor integer written as a string. Ajustar_Comercial
			// compares keys in this form, and Salvar converts them back to the enum, so the key
			// format must stay the same in all three places.
			Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item (comboBoxEdit_Tipo, ((Int32)Objetos.Gerador.clsGerador_Produto_Atributo.eTipoValor.Lista_Valores).ToString (), "Lista de Opções");
			Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item (comboBoxEdit_Tipo, ((Int32)Objetos.Gerador.clsGerador_Produto_Atributo.eTipoValor.Numerico).ToString (), "Digitação Numérica");
			Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item (comboBoxEdit_Tipo, ((Int32)Objetos.Gerador.clsGerador_Produto_Atributo.eTipoValor.Produto_Relacionado).ToString (), "Lista de Produtos");
			Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Adicionar_Item (comboBoxEdit_Tipo, ((Int32)Objetos.Gerador.clsGerador_Produto_Atributo.eTipoValor.Texto).ToString (), "Digitação de Texto");
			comboBoxEdit_Tipo.Properties.EndUpdate ();

			// Both events rerun the rule. The direct call sets the starting state: no type is
			// picked yet, and the empty key leaves Linha à parte cleared and disabled.
			comboBoxEdit_Tipo.SelectedIndexChanged += (s, e) => Ajustar_Comercial ();
			checkEdit_Comercial.CheckedChanged += (s, e) => Ajustar_Comercial ();
			Ajustar_Comercial ();

			// Five controls are registered. The ID box and the two checks are not validated.
			caltarixValidacao.CALTARIX_Adicionar_Controle (textEdit_Ordem);
			caltarixValidacao.CALTARIX_Adicionar_Controle (textEdit_Nome);
			caltarixValidacao.CALTARIX_Adicionar_Controle (textEdit_Apelido);
			caltarixValidacao.CALTARIX_Adicionar_Controle (comboBoxEdit_Tipo);
			caltarixValidacao.CALTARIX_Adicionar_Controle (memoEdit_Memo);

			// Runs validation once with false right after registration. Salvar passes true and
			// proceeds only when the call returns true.
			caltarixValidacao.CALTARIX_Executar_Validacao (false);
		}
		#endregion

		#region [ Métodos Publicos ]

		/// <summary>
		/// Já houve produto gerado, contando o "Em Modo Real" (clsGerador_Produto ...
		/// Existe_Produto_Gerado ()). Aí incluir atributo que entra na TAG nem passa:
		/// a posição na TAG dos produtos já gerados é por ordem de atributo, e 
		/// acrescentar um atributo no meio desloca o que já existe. Forçado comercial, 
		/// que fica fora da TAG e acrescenta no fim do assistente.
		/// </summary>
		public void Somente_Comercial ()
		{
			// Locks the check with ReadOnly rather than Enabled. Ajustar_Comercial only toggles
			// Enabled, so a later type change cannot unlock it. The closing call refreshes Linha à
			// parte for the now-checked state; for example, it becomes enabled if Lista de
			// Produtos is already chosen.
			checkEdit_Comercial.Checked = true;
			checkEdit_Comercial.ReadOnly = true;
			checkEdit_Comercial.TabStop = false;
			checkEdit_Comercial.ToolTip = "Este gerador já gerou produtos. Atributo novo só pode ser comercial, que não entra na TAG.";
			Ajustar_Comercial ();
		}

		public void Carregar ()
		{
			// Each call opens its own connection, and the finally block closes it whether loading
			// succeeds or fails.
			ConexaoSqlClient cnn = null;
			try
			{
				cnn = new ConexaoSqlClient (BriveVan.Util.Logon.String_Conexao);

				// ID must already hold a real attribute; Carregar on the object fills it, and its
				// values are copied into the controls.
				var atr = new Objetos.Gerador.clsGerador_Produto_Atributo (BriveVan.Util.Sessao.Sessao_Atual, cnn);
				atr.ID = Convert.ToInt32 (ID);

				atr.Carregar ();

				textEdit_ID.Text = atr.ID.ToString ();

				textEdit_Ordem.Text = atr.Ordem.ToString ();
				// When editing, Ordem and Tipo become read-only, so Salvar writes the loaded order
				// and type back unchanged.
				textEdit_Ordem.ReadOnly = true;
				textEdit_Ordem.TabStop = false;

				comboBoxEdit_Tipo.CALTARIX_Posicionar_Item (((Int32)atr.Tipo_Valor).ToString ());
				comboBoxEdit_Tipo.ReadOnly = true;

				textEdit_Nome.Text = atr.Nome;
				textEdit_Apelido.Text = atr.Apelido;
				memoEdit_Memo.Text = atr.Observacoes;

				// Snapshots used only by the audit log in Salvar.
				myNome_Anterior = atr.Nome;
				myApelido_Anterior = atr.Apelido;

				// Setting Checked fires CheckedChanged, which reruns Ajustar_Comercial with the
				// type just positioned. Linha à parte is restored on the next line, after that
				// rerun.
				checkEdit_Comercial.Checked = atr.Eh_Comercial;
				checkEdit_Linha_A_Parte.Checked = atr.Linha_A_Parte;
				myComercial_Anterior = atr.Eh_Comercial;
				myLinha_A_Parte_Anterior = atr.Linha_A_Parte;

				if (atr.Tipo_Valor != Objetos.Gerador.clsGerador_Produto_Atributo.eTipoValor.Texto)
				{
					// Lookup on the same connection, using the generator ID given to the
					// constructor.
					var gpr = new Objetos.Gerador.clsGerador_Produto (BriveVan.Util.Sessao.Sessao_Atual, cnn) { ID = myGratr_gerad_id };
					if (gpr.Existe_Produto_Gerado ())
					{
						// Marcar ou desmarcar um atributo como comercial muda a TAG (comercial fica 
						// fora dela). Gerar de novo, por Alterar Produtos Gerados, recalcularia a TAG 
						// do ZERO a partir das mesmas respostas: a TAG de cada produto a que o usuario
						// deu quantidade sairia diferente da que tem na tela. Texto (comercial forçado)
						// nao passa pela TAG, entao nao cai neste bloco.
						checkEdit_Comercial.ReadOnly = true;
						// The ReadOnly lock outlives every later Ajustar_Comercial call, because
						// that method only changes Enabled and Checked.
						checkEdit_Comercial.TabStop = false;
						checkEdit_Comercial.ToolTip = "Este gerador já gerou produtos. Marcar ou desmarcar um atributo como comercial muda a TAG, e as TAGs já geradas deixariam de corresponder às etapas.";
					}
				}
				// Final pass, so the enabled states match the loaded type and flags whatever the
				// events above already did.
				Ajustar_Comercial ();

				// Revalidates now that the fields hold the loaded values.
				caltarixValidacao.CALTARIX_Executar_Validacao (false);
			}
			catch (Exception ex)
			{
				// Errors are shown through the error component, with this form as owner. The form
				// stays open with whatever was filled before the failure.
				var erro = new BriveVan.Componentes.CALTARIXErro.caltarixErro ();
				erro.CALTARIX_Processar_Erro (ex, this);
			}
			finally
			{
				// Closes only a connection that is still open.
				if (cnn != null && cnn.Estado_Conexao == System.Data.ConnectionState.Open)
					cnn.Fechar ();
			}
		}
		#endregion

		#region [ Métodos Privados ]

		// Comercial (etapa de texto, serviço ou perguntas da venda) é coisa de gerador no
		// modo Sob Projeto: fora disso ele não avalia etapa de serviço. Texto é comercial
		// por definição - o check fica trancado marcado.
		private void Ajustar_Comercial ()
        {
            // Key of the selected item, or an empty string when nothing is selected. An empty key
            // matches no type, so Comercial stays enabled and Linha à parte is cleared.
            String chaveTipo = (comboBoxEdit_Tipo.CALTARIX_Pegar_Item () != null) ? Convert.ToString (comboBoxEdit_Tipo.CALTARIX_Pegar_Item ().Chave) : String.Empty;

            // With Texto chosen, Comercial is forced on and disabled. Texto is not
            // Produto_Relacionado, so Linha à parte is also cleared and disabled. Switching from
            // Texto to another type re-enables the check but leaves it marked.
            if (chaveTipo == ((Int32)Objetos.Gerador.clsGerador_Produto_Atributo.eTipoValor.Texto).ToString ())
            {
                checkEdit_Comercial.Checked = true;
                checkEdit_Comercial.Enabled = false;
            }
            else
                checkEdit_Comercial.Enabled = true;

            // Linha à parte so faz sentido num comercial que é serviço (Lista de Produtos).
            Boolean ehLinhaAParte = checkEdit_Comercial.Checked && chaveTipo == ((Int32)Objetos.Gerador.clsGerador_Produto_Atributo.eTipoValor.Produto_Relacionado).ToString ();
            // For example, with Lista de Produtos and Comercial checked, Linha à parte is enabled
            // and keeps its mark. Unchecking Comercial clears and disables it, so the form only
            // shows Linha à parte checked when both conditions hold.
            if (!ehLinhaAParte)
                checkEdit_Linha_A_Parte.Checked = false;
            checkEdit_Linha_A_Parte.Enabled = ehLinhaAParte;
        }

        /// <summary>
        /// Runs in this order: validation, alias normalising, duplicate checks, filling the object,
        /// mode and TAG checks, then the transactional save with the audit log. Any early return
        /// leaves the form open with nothing written.
        /// </summary>
        private void Salvar ()
		{
			if (!caltarixValidacao.CALTARIX_Executar_Validacao (true)) return;

			// Normalises the alias the same way as the Nome focus handler, now also when editing.
			// The duplicate check and the saved value therefore both use the normalised form; for
			// example, "peso total" becomes "PESO_TOTAL".
			textEdit_Apelido.Text = textEdit_Apelido.Text.Trim().CALTARIX_Remover_Acentos().ToUpper().Replace(" ", "_");

			ConexaoSqlClient cnn = null;
			// Tracks whether a transaction is open, so the catch block rolls back only between
			// Begin and Commit.
			Boolean transAberta = false;
			try
			{
				cnn = new ConexaoSqlClient (BriveVan.Util.Logon.String_Conexao);

				var atr = new Objetos.Gerador.clsGerador_Produto_Atributo (BriveVan.Util.Sessao.Sessao_Atual, cnn);

				Boolean ehInclusao = (ID == Int32.MinValue);

				// Only the generator ID is set on this link object, which is created without a
				// session before the duplicate checks run.
				atr.Gerador_Produto = new Objetos.Gerador.clsGerador_Produto ((Objetos.clsSessao)null) { ID = myGratr_gerad_id };
				atr.Nome = textEdit_Nome.Text;
				atr.Apelido = textEdit_Apelido.Text;

				// The name is checked before the alias, and only the first conflict is reported.
				// Both checks receive the current ID, which is Int32.MinValue for a new attribute.
				if (atr.Existe_Nome (ID))
				{
					BriveVan.Util.Mensagem.Exibir_Aviso ("Este NOME já está em uso em outro atributo deste gerador, não podendo se repetir.");
					return;
				}
				else if (atr.Existe_Apelido (ID))
				{
					BriveVan.Util.Mensagem.Exibir_Aviso ("Este APELIDO já está em uso em outro atributo deste gerador, não podendo se repetir.");
					return;
				}

				atr.ID = ID;
				// Convert.ToInt32 turns a null EditValue into 0. Non-numeric text throws, and the
				// exception lands in the catch block below.
				atr.Ordem = Convert.ToInt32 (textEdit_Ordem.EditValue);



				// Depends on validation having required a type, since the selected item's key is
				// converted straight back to the enum.
				atr.Tipo_Valor = (Objetos.Gerador.clsGerador_Produto_Atributo.eTipoValor)Convert.ToInt32 (comboBoxEdit_Tipo.CALTARIX_Pegar_Item ().Chave);

				atr.Observacoes = memoEdit_Memo.Text;

				atr.Comercial = checkEdit_Comercial.Checked;
				atr.Linha_A_Parte = checkEdit_Linha_A_Parte.Checked;

                //... Comercial (etapa de texto, serviço ou perguntas da venda) so
                // vale em gerador Sob Projeto.
                if (atr.Eh_Comercial && (ehInclusao || !myComercial_Anterior))
                {
                    // Loads the full generator to read Modo_Produto. The query runs on cnn before
                    // any transaction is opened.
                    var gpr = new Objetos.Gerador.clsGerador_Produto (BriveVan.Util.Sessao.Sessao_Atual, cnn) { ID = myGratr_gerad_id };
                    gpr.Carregar ();
                    if (gpr.Modo_Produto != Objetos.Gerador.clsGerador_Produto.eModo_Produto.Sob_Projeto)
                    {
                        BriveVan.Util.Mensagem.Exibir_Aviso ("Atributo comercial (etapa de texto, serviço ou dado da venda) só vale em gerador no modo Sob Projeto. Mude o modo no cadastro do gerador antes.");
                        return;
                    }
                }

                //... Atributo que vai entrar na TAG nao pode ser criado depois de 
                // ter gerado produto: o "Em Modo Real" ja contaria, a posicao dos
                // atributos da TAG mudaria e nenhuma configuracao bateria com o que
                // ja foi gerado. Comercial fica fora da TAG, entao passa!
                if (ehInclusao && !atr.Eh_Comercial)
                {
                    var gpr = new Objetos.Gerador.clsGerador_Produto (BriveVan.Util.Sessao.Sessao_Atual, cnn) { ID = myGratr_gerad_id };
                    if (gpr.Existe_Produto_Gerado ())
                    {
                        Util.Mensagem.Exibir_Mensagem_Longa (cntMensagem_Produto_Gerado, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return;
                    }
                }

				// The transaction opens only after every check has passed, so the early returns
				// above leave nothing to roll back; the finally block still closes the connection.
				cnn.Transacao_Begin ();
				transAberta = true;

				// The save and the audit log use the same connection inside this transaction, so
				// both commit or neither does. The log picks the created or altered event from
				// ehInclusao and names the caller as the full type name plus ".Salvar()". It
				// records old and new pairs, with old values from Carregar and empty on inclusion,
				// and booleans written as SIM or NÃO.
				atr.Salvar ();

				// Log com o conteudo completo do atributo.
				BriveVan.Util.Seguranca.Registrar_Evento (cnn
					, ehInclusao ? Objetos.Eventos.eEventos.Gerador_Atributo_Criado : Objetos.Eventos.eEventos.Gerador_Atributo_Alterado
					, this.GetType ().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod ().Name + "()"
					, atr.Apelido
					, Convert.ToString (atr.ID)
					, ehInclusao ? $"Criação do atributo [{atr.Nome}] no gerador {myGratr_gerad_id}." : $"Alteração do atributo [{atr.Nome}] do gerador {myGratr_gerad_id}."
					, null
					, new System.Collections.Generic.KeyValuePair<String, String> ("gerad_id", Convert.ToString (myGratr_gerad_id))
					, new System.Collections.Generic.KeyValuePair<String, String> ("gratr_id", Convert.ToString (atr.ID))
					, new System.Collections.Generic.KeyValuePair<String, String> ("nome_anterior", ehInclusao ? String.Empty : myNome_Anterior)
					, new System.Collections.Generic.KeyValuePair<String, String> ("nome_novo", atr.Nome)
					, new System.Collections.Generic.KeyValuePair<String, String> ("apelido_anterior", ehInclusao ? String.Empty : myApelido_Anterior)
					, new System.Collections.Generic.KeyValuePair<String, String> ("apelido_novo", atr.Apelido)
					, new System.Collections.Generic.KeyValuePair<String, String> ("comercial_anterior", ehInclusao ? String.Empty : (myComercial_Anterior ? "SIM" : "NÃO"))
					, new System.Collections.Generic.KeyValuePair<String, String> ("comercial_novo", atr.Eh_Comercial ? "SIM" : "NÃO")
					, new System.Collections.Generic.KeyValuePair<String, String> ("linha_a_parte_anterior", ehInclusao ? String.Empty : (myLinha_A_Parte_Anterior ? "SIM" : "NÃO"))
					, new System.Collections.Generic.KeyValuePair<String, String> ("linha_a_parte_nova", atr.Linha_A_Parte ? "SIM" : "NÃO"));

				// Clearing transAberta right after the commit keeps a later exception, such as one
				// raised while closing, from rolling back work that is already committed.
				cnn.Transacao_Commit ();
				transAberta = false;

				// DialogResult is set to OK before Close so the caller can tell that the save
				// succeeded.
				DialogResult = DialogResult.OK;
				Close ();
			}
			catch (Exception ex)
			{
				// Rolls back only when the connection is still open and the transaction flag says
				// one is pending.
				if (cnn != null && cnn.Estado_Conexao == System.Data.ConnectionState.Open)
				{
					if (transAberta) cnn.Transacao_Rollback ();
				}

				// Salvar reports errors through Util.Erros rather than the error component used by
				// Carregar. The form stays open so the user can retry.
				BriveVan.Util.Erros.Processar_Erro (ex);
			}
			finally
			{
				if (cnn != null && cnn.Estado_Conexao == System.Data.ConnectionState.Open)
					cnn.Fechar ();
			}
		}
		#endregion

		#region [ Designer ]

		/// <summary>
		/// Container that owns caltarixValidacao, which receives it in InitializeComponent; Dispose
		/// releases the container together with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraEditors.TextEdit textEdit_Apelido;
		private DevExpress.XtraEditors.TextEdit textEdit_Nome;
		private DevExpress.XtraEditors.TextEdit textEdit_ID;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraEditors.MemoEdit memoEdit_Memo;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
		private DevExpress.XtraEditors.TextEdit textEdit_Ordem;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraEditors.CheckEdit checkEdit_Comercial;
		private DevExpress.XtraEditors.CheckEdit checkEdit_Linha_A_Parte;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;

		/// <summary>
		/// Disposes the component container only on explicit disposal, and then lets XtraForm
		/// release the controls.
		/// </summary>
		protected override void Dispose (Boolean disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		/// <summary>
		/// Lays out a 628-wide grid inside 10 px padding. Row 0 holds ID (198), empty space (247)
		/// and Ordem (183), which add up to 628. Tipo, Nome and Apelido follow at 24, 48 and 72.
		/// The two checks share row 96 at 314 each, and the memo starts at 120 with a height of
		/// 185.
		/// </summary>
		private void InitializeComponent ()
		{
			this.components = new System.ComponentModel.Container ();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl ();
			this.textEdit_Ordem = new DevExpress.XtraEditors.TextEdit ();
			this.comboBoxEdit_Tipo = new DevExpress.XtraEditors.ComboBoxEdit ();
			this.memoEdit_Memo = new DevExpress.XtraEditors.MemoEdit ();
			this.textEdit_Apelido = new DevExpress.XtraEditors.TextEdit ();
			this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit ();
			this.textEdit_ID = new DevExpress.XtraEditors.TextEdit ();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup ();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem ();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem ();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem ();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem ();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem ();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem ();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem ();
			this.checkEdit_Comercial = new DevExpress.XtraEditors.CheckEdit ();
			this.checkEdit_Linha_A_Parte = new DevExpress.XtraEditors.CheckEdit ();
			this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem ();
			this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem ();
			// The validation component receives the container, which ties its lifetime to the
			// form's Dispose.
			this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao (this.components);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit ();
			// Layout stays suspended while every item is configured and resumes only at the end,
			// so the controls are not laid out piecemeal.
			this.layoutControl1.SuspendLayout ();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Ordem.Properties)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo.Properties)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit_Memo.Properties)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Apelido.Properties)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_ID.Properties)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Comercial.Properties)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Linha_A_Parte.Properties)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit ();
			this.SuspendLayout ();
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add (this.textEdit_Ordem);
			this.layoutControl1.Controls.Add (this.comboBoxEdit_Tipo);
			this.layoutControl1.Controls.Add (this.memoEdit_Memo);
			this.layoutControl1.Controls.Add (this.textEdit_Apelido);
			this.layoutControl1.Controls.Add (this.textEdit_Nome);
			this.layoutControl1.Controls.Add (this.textEdit_ID);
			this.layoutControl1.Controls.Add (this.checkEdit_Comercial);
			this.layoutControl1.Controls.Add (this.checkEdit_Linha_A_Parte);
			// Fill docking makes the layout control follow the 648 by 315 client area set further
			// below.
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point (0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle (1272, 105, 650, 400);
			this.layoutControl1.Root = this.Root;
			this.layoutControl1.Size = new System.Drawing.Size (648, 315);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// textEdit_Ordem
			// 
			this.textEdit_Ordem.Location = new System.Drawing.Point (555, 12);
			this.textEdit_Ordem.Name = "textEdit_Ordem";
			this.textEdit_Ordem.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Ordem.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.textEdit_Ordem.Size = new System.Drawing.Size (81, 20);
			this.textEdit_Ordem.StyleController = this.layoutControl1;
			this.textEdit_Ordem.TabIndex = 9;
			// 
			// comboBoxEdit_Tipo
			// 
			this.comboBoxEdit_Tipo.Location = new System.Drawing.Point (126, 36);
			this.comboBoxEdit_Tipo.Name = "comboBoxEdit_Tipo";
			this.comboBoxEdit_Tipo.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton (DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit_Tipo.Size = new System.Drawing.Size (510, 20);
			this.comboBoxEdit_Tipo.StyleController = this.layoutControl1;
			this.comboBoxEdit_Tipo.TabIndex = 8;
			// 
			// memoEdit_Memo
			// 
			this.memoEdit_Memo.Location = new System.Drawing.Point (12, 150);
			this.memoEdit_Memo.Name = "memoEdit_Memo";
			this.memoEdit_Memo.Size = new System.Drawing.Size (624, 163);
			this.memoEdit_Memo.StyleController = this.layoutControl1;
			this.memoEdit_Memo.TabIndex = 7;
			// 
			// textEdit_Apelido
			// 
			this.textEdit_Apelido.Location = new System.Drawing.Point (126, 84);
			this.textEdit_Apelido.Name = "textEdit_Apelido";
			this.textEdit_Apelido.Size = new System.Drawing.Size (510, 20);
			this.textEdit_Apelido.StyleController = this.layoutControl1;
			this.textEdit_Apelido.TabIndex = 6;
			// 
			// textEdit_Nome
			// 
			this.textEdit_Nome.Location = new System.Drawing.Point (126, 60);
			this.textEdit_Nome.Name = "textEdit_Nome";
			this.textEdit_Nome.Size = new System.Drawing.Size (510, 20);
			this.textEdit_Nome.StyleController = this.layoutControl1;
			this.textEdit_Nome.TabIndex = 5;
			// 
			// textEdit_ID
			// 
			this.textEdit_ID.Location = new System.Drawing.Point (126, 12);
			this.textEdit_ID.Name = "textEdit_ID";
			// Display only: it shows the loaded ID and stays empty on inclusion, so it is
			// read-only and has no tab stop.
			this.textEdit_ID.Properties.ReadOnly = true;
			this.textEdit_ID.Size = new System.Drawing.Size (80, 20);
			this.textEdit_ID.StyleController = this.layoutControl1;
			this.textEdit_ID.TabIndex = 4;
			this.textEdit_ID.TabStop = false;
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			// All nine items sit directly in Root. Their Location and Size values below place them
			// on the grid without nested groups.
			this.Root.Items.AddRange (new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.layoutControlItem1,
				this.emptySpaceItem1,
				this.layoutControlItem2,
				this.layoutControlItem3,
				this.layoutControlItem4,
				this.layoutControlItem5,
				this.layoutControlItem6,
				this.layoutControlItem7,
				this.layoutControlItem8});
			this.Root.Name = "Root";
			// Padding is 10 on the left, right and top and 0 at the bottom. That gives a width of
			// 10+628+10=648 and a height of 10+120+185=315, matching the client size.
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding (10, 10, 10, 0);
			this.Root.Size = new System.Drawing.Size (648, 315);
			this.Root.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.textEdit_ID;
			this.layoutControlItem1.Location = new System.Drawing.Point (0, 0);
			// Equal min and max sizes with Custom constraints keep the ID item at exactly 198
			// wide, which leaves the stretching to the empty space beside it.
			this.layoutControlItem1.MaxSize = new System.Drawing.Size (198, 24);
			this.layoutControlItem1.MinSize = new System.Drawing.Size (198, 24);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size (198, 24);
			this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem1.Text = "ID:";
			this.layoutControlItem1.TextSize = new System.Drawing.Size (102, 13);
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.Location = new System.Drawing.Point (198, 0);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size (247, 24);
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.textEdit_Nome;
			this.layoutControlItem2.Location = new System.Drawing.Point (0, 48);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size (628, 24);
			this.layoutControlItem2.Text = "Nome de Exibição:";
			this.layoutControlItem2.TextSize = new System.Drawing.Size (102, 13);
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.textEdit_Apelido;
			this.layoutControlItem3.Location = new System.Drawing.Point (0, 72);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size (628, 24);
			this.layoutControlItem3.Text = "Apelido em Fórmulas:";
			this.layoutControlItem3.TextSize = new System.Drawing.Size (102, 13);
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.memoEdit_Memo;
			this.layoutControlItem4.Location = new System.Drawing.Point (0, 120);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new System.Drawing.Size (628, 185);
			this.layoutControlItem4.Text = "Descrição para o Usuário:";
			this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			// The memo's label sits above the box instead of to its left, so the editor can use
			// the full 628 width.
			this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem4.TextSize = new System.Drawing.Size (123, 13);
			this.layoutControlItem4.TextToControlDistance = 5;
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.Control = this.comboBoxEdit_Tipo;
			this.layoutControlItem5.Location = new System.Drawing.Point (0, 24);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new System.Drawing.Size (628, 24);
			this.layoutControlItem5.Text = "Tipo de Valor:";
			this.layoutControlItem5.TextSize = new System.Drawing.Size (102, 13);
			// 
			// layoutControlItem6
			// 
			this.layoutControlItem6.Control = this.textEdit_Ordem;
			this.layoutControlItem6.Location = new System.Drawing.Point (445, 0);
			this.layoutControlItem6.MaxSize = new System.Drawing.Size (183, 24);
			this.layoutControlItem6.MinSize = new System.Drawing.Size (183, 24);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Size = new System.Drawing.Size (183, 24);
			this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem6.Text = "Ordem de Exibição:";
			this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem6.TextSize = new System.Drawing.Size (93, 13);
			this.layoutControlItem6.TextToControlDistance = 5;
			// 
			// checkEdit_Comercial
			// 
			this.checkEdit_Comercial.Location = new System.Drawing.Point (12, 108);
			this.checkEdit_Comercial.Name = "checkEdit_Comercial";
			// The caption and tooltip describe the commercial rule that Ajustar_Comercial and
			// Salvar enforce in code.
			this.checkEdit_Comercial.Properties.Caption = "Atributo comercial (fora da TAG, no fim do assistente)";
			this.checkEdit_Comercial.Size = new System.Drawing.Size (310, 20);
			this.checkEdit_Comercial.StyleController = this.layoutControl1;
			this.checkEdit_Comercial.TabIndex = 6;
			this.checkEdit_Comercial.ToolTip = "Marcado, a resposta é da venda e não do produto: não entra na TAG nem na descrição técnica, e a pergunta vem depois das técnicas. Serve a serviços, cliente, proposta e perguntas de cálculo (dias, tamanho da equipe). Só em gerador Sob Projeto.";
			// 
			// checkEdit_Linha_A_Parte
			// 
			this.checkEdit_Linha_A_Parte.Location = new System.Drawing.Point (326, 108);
			this.checkEdit_Linha_A_Parte.Name = "checkEdit_Linha_A_Parte";
			this.checkEdit_Linha_A_Parte.Properties.Caption = "Linha à parte no orçamento e no pedido";
			this.checkEdit_Linha_A_Parte.Size = new System.Drawing.Size (310, 20);
			this.checkEdit_Linha_A_Parte.StyleController = this.layoutControl1;
			this.checkEdit_Linha_A_Parte.TabIndex = 7;
			this.checkEdit_Linha_A_Parte.ToolTip = "Só para atributo comercial de Lista de Produtos (serviço). Marcado, o produto escolhido vira uma linha própria no orçamento e no pedido, fora da estrutura e do preço do produto gerado. Desmarcado, entra na estrutura e compõe o preço.";
			// 
			// layoutControlItem7
			// 
			this.layoutControlItem7.Control = this.checkEdit_Comercial;
			// The two checks sit side by side, 314+314=628, with their labels hidden because the
			// captions are inside the checks.
			this.layoutControlItem7.Location = new System.Drawing.Point (0, 96);
			this.layoutControlItem7.Name = "layoutControlItem7";
			this.layoutControlItem7.Size = new System.Drawing.Size (314, 24);
			this.layoutControlItem7.TextVisible = false;
			// 
			// layoutControlItem8
			// 
			this.layoutControlItem8.Control = this.checkEdit_Linha_A_Parte;
			this.layoutControlItem8.Location = new System.Drawing.Point (314, 96);
			this.layoutControlItem8.Name = "layoutControlItem8";
			this.layoutControlItem8.Size = new System.Drawing.Size (314, 24);
			this.layoutControlItem8.TextVisible = false;
			// 
			// caltarixValidacao
			// 
			this.caltarixValidacao.CALTARIX_ParentForm = null;
			// 
			// frmGerador_Atributo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			// Same size as the layout control and Root, so the docked layout fills the client area
			// exactly.
			this.ClientSize = new System.Drawing.Size (648, 315);
			this.Controls.Add (this.layoutControl1);
			this.Name = "frmGerador_Atributo";
			this.Text = "Gerador de Produtos - Atributo (Pergunta)";
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit ();
			// Resumes layout without forcing an immediate pass; the form lays out when it is
			// shown.
			this.layoutControl1.ResumeLayout (false);
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Ordem.Properties)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo.Properties)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.memoEdit_Memo.Properties)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Apelido.Properties)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_ID.Properties)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Comercial.Properties)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Linha_A_Parte.Properties)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit ();
			this.ResumeLayout (false);
		}
		#endregion
	}
}
