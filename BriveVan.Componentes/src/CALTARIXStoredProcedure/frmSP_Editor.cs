/*
 * Hosts the stored-procedure editor control in a form with a save button. Carregar keeps the
 * procedure name for the audit event and adds the editor only when loading succeeds; otherwise it
 * shows the error text in a read-only memo. Salvar asks for confirmation, then runs each generated
 * T-SQL statement and records the event in one transaction before committing and closing with OK.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Global.GlobalUtil;
using BriveVan.Objetos.Eventos;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXStoredProcedure
{
    public partial class frmSP_Editor : XtraForm
	{
		uscSP mySP = new uscSP();
		string myStored_Procedure = string.Empty;
		public frmSP_Editor()
		{
			InitializeComponent();
			Inicializar_Componentes();
		}

		private void Inicializar_Componentes()
		{
			#region >> Inicializar_Menu
			BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf eConfs = BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar;

			// The icon is saved and restored so the menu setup call cannot leave the form with a
			// different icon.
			System.Drawing.Icon oIcone = base.Icon;
			this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_32(eConfs, new System.Action(Salvar), false);
			base.Icon = oIcone;

			#endregion

			base.ControlBox = true;
			base.FormBorderStyle = FormBorderStyle.Sizable;

			this.mySP.Dock = DockStyle.Fill;
		}

		public void Carregar(string sStored_Procedure)
		{
			this.myStored_Procedure = sStored_Procedure;

			// A null result means the procedure loaded; any other result supplies the Message
			// shown instead of the editor.
			var oEx = this.mySP.Carregar(sStored_Procedure);
			if(oEx == null)
			{
				this.xtraUserControl_Main.Controls.Add(this.mySP);
			}
			else
			{
				var oM = new MemoEdit();
				oM.Properties.ReadOnly = true;
				oM.Dock = DockStyle.Fill;
				oM.Text = oEx.Message;
				this.xtraUserControl_Main.Controls.Add(oM);
			}
		}

		private void Salvar()
		{
			if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma alteração da Stored Procedure?") == Mensagem.WindowsDialogResult.No) return; // Mensagem de confirmação do usuário

			this.CALTARIX_Trabalho_Iniciar();

			CALTARIX.ConexaoSqlClient oBanco = null;

			#region >> Salvar


			try
			{
				oBanco = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

				var oLstCriacao = this.mySP.Pegar_TSQL_Criacao_Procedure();

				// The statements and the audit event share one transaction, so a failure in any of
				// them is rolled back together in the catch block.
				oBanco.Transacao_Begin();

				foreach (var oS in oLstCriacao)
				{
					oBanco.Executar_Sql(oS.ToString());
				}

				GlobalUtil.Seguranca.Registrar_Evento(oBanco
					, eEventos.Procedure_Alterada_Pelo_Editor
					, this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()"
					, myStored_Procedure
					, myStored_Procedure
					, "Stored procedure [" + myStored_Procedure + "] alterada pelo editor."
					, null
					, new System.Collections.Generic.KeyValuePair<string, string>("stored_procedure", myStored_Procedure)
					);

				oBanco.Transacao_Commit(false);

				this.CALTARIX_Trabalho_Descansar();

				Close();
				DialogResult = System.Windows.Forms.DialogResult.OK; // Para quem chamou esta tela saber que houve a alteração e fazer o que tiver q fazer e quando fechada
			}
			catch (Exception ex)
			{
				// oBanco is still null when the connection constructor throws, leaving nothing to
				// roll back.
				if (oBanco != null) oBanco.Fechar_e_Rollback();
				CALTARIX_Trabalho_Descansar();
				Erros.Processar_Erro(ex);
			}

			#endregion
		}
	}
}
