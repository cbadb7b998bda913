/*
 * Loads one employee record into this edit form and writes the form's values back to it. Carregar
 * opens a connection, loads a clsFuncionario by this.ID, and copies its properties into the
 * controls. It then builds eight tab user controls, each bound to that same object, and sets
 * sDiretiva_Salvar to the edit directive. Salvar validates the form, asks for confirmation and
 * checks create or edit permission. It then reloads the record, overwrites it from the controls,
 * saves the dictionary control and the record, and uploads the photo when marked. Both methods
 * treat DateTime.MinValue as an empty date and combo index 0 as no selection, and keep the
 * cost-center ID in textEdit_Centro_Custo.Tag.
 */
using System;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraRichEdit.UI;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Services;
using CALTARIX.Logging;
using CALTARIX.Extensions;
using CALTARIX.ExportarDados;
using CALTARIX.Notificacoes;
namespace BriveVan.Cadastros.CRM.Manutencao_Funcionarios.Funcionario
{
    public partial class frmFuncionario : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// This loads the employee identified by this.ID into every field and builds the tab
        /// controls. Any failure is reported through caltarixErro with this form, and fields filled
        /// before the failure keep their values.
        /// </summary>
        public void Carregar()
        {

			// Declared outside the try so the finally block can close it even when the constructor
			// or the load throws partway through.
			CALTARIX.ConexaoSqlClient cn = null;

			try
			{
				cn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

				BriveVan.Objetos.clsFuncionario o = new BriveVan.Objetos.clsFuncionario(Util.Sessao.Sessao_Atual, cn);

				// The object reads its stored data for this ID, so every property copied below
				// comes from the database.
				o.ID = this.ID;
				o.Carregar();

				// This is set only after the load succeeds. Salvar compares it to this exact
				// string to choose edit permission instead of creation permission.
				sDiretiva_Salvar = "DRTV_CADFUN_EDITAR";

				textEdit_Codigo.Text = o.Codigo;
				textEdit_Matricula.Text = o.Matricula;
				if (!o.Inativo)
					radioGroup_Situacao.EditValue = "ATIVO";
				else
					radioGroup_Situacao.EditValue = "INATIVO";

				// DateTime.MinValue is the object's marker for no date. Mapping it to null leaves
				// the editor blank, and Salvar turns a null editor back into MinValue. The same
				// pattern is used for every date field here.
				if (o.Data_Admissao != DateTime.MinValue)
					dateEdit_Admissao.EditValue = o.Data_Admissao;
				else
					dateEdit_Admissao.EditValue = null;

				if (o.Data_Desligamento != DateTime.MinValue)
					dateEdit_Desligamento.EditValue = o.Data_Desligamento;
				else
					dateEdit_Desligamento.EditValue = null;

				textEdit_Tel_Comercial.Text = o.Telefone_Comercial;
				textEdit_Ramal_01.Text = o.Ramal_1;
				textEdit_Ramal_02.Text = o.Ramal_2;
				textEdit_Email_Comercial.Text = o.Email_Comercial;

				textEdit_Nome.Text = o.Nome;
				textEdit_Fantasia.Text = o.Apelido;

				// The filter controls take the related objects directly, so Salvar reads the same
				// properties back without any ID conversion.
				caltarixFiltro_Departamento.CALTARIX_Departamento = o.Departamento;
				caltarixFiltro_Cargo.CALTARIX_Cargo = o.Cargo;

				myEndereco_Pessoal.Carregar_Endereco(o.Endereco_Pessoal);
				textEdit_Fone_Pessoal.Text = o.Telefone_Pessoal;
				textEdit_Celular_Pessoal.Text = o.Celular_Pessoal;
				textEdit_Site.Text = o.Site_Pessoal;
				textEdit_FAX.Text = o.FAX_Pessoal;
				textEdit_Email.Text = o.Email_Pessoal;

				// A blank ID selects index 0, which Salvar treats as no nationality because it
				// only builds an object when SelectedIndex is greater than 0.
				if (!o.Nacionalidade_ID.IsNullOrWhiteSpace())
					comboBoxEdit_Nacionalidade.CALTARIX_Posicionar_Item(o.Nacionalidade_ID);
				else
					comboBoxEdit_Nacionalidade.SelectedIndex = 0;

				if (o.Data_Nascimento != DateTime.MinValue)
					dateEdit_Nascimento.EditValue = o.Data_Nascimento;
				else
					dateEdit_Nascimento.EditValue = null;

				// The enum is converted to its numeric text to match the item key, for example
				// value 1 becomes "1". Salvar parses the key back with CALTARIX_ToInt32 and casts
				// it, so item keys must be the enum's numbers.
				comboBoxEdit_Genero.CALTARIX_Posicionar_Item(Convert.ToInt16(o.Genero).ToString());
				textEdit_Nome_Mae.Text = o.Nome_Mae;
				textEdit_Nome_Pai.Text = o.Nome_Pai;
				textEdit_Natural_De.Text = o.Natuaral_De;

				// Same index-0 convention as nationality. Salvar sets Estado_Civil to null when
				// index 0 is still selected.
				if (!o.Estado_Civil_ID.IsNullOrWhiteSpace())
					comboBoxEdit_Estado_Civil.CALTARIX_Posicionar_Item(o.Estado_Civil_ID);
				else
					comboBoxEdit_Estado_Civil.SelectedIndex = 0;

				if (!o.Grau_Instrucao_ID.IsNullOrWhiteSpace())
					comboBoxEdit_Grau_Instrucao.CALTARIX_Posicionar_Item(o.Grau_Instrucao_ID);
				else
					comboBoxEdit_Grau_Instrucao.SelectedIndex = 0;

				textEdit_RG.Text = o.RG;
				textEdit_RG_Emissor.Text = o.RG_Emissor;
				textEdit_CPF.Text = o.CPF;
				textEdit_CNH.Text = o.CNH_Numero;
				textEdit_CNH_Categorias.Text = o.CNH_Categorias;

				// Same numeric-key convention as Genero. Salvar casts the parsed key back to
				// eTpRemuneracao.
				comboBoxEdit_Tipo_Contrato.CALTARIX_Posicionar_Item(Convert.ToInt16(o.Tipo_Remuneracao).ToString());
				comboBoxEdit_Empreitada.Text = o.Empreitada;
				memoEdit_Periculosidade.Text = o.Observacoes_Periculosidade;
				textEdit_Jornada.Text = o.Jornada_Extenso;

				comboBoxEdit_Tipo_Sanguineo.Text = o.Tipo_Sanguineo;
				memoEdit_Memo_Saude.Text = o.Caracteristicas_Fisicas;
				textEdit_CBO.Text = o.CBO;
				textEdit_Reservista.Text = o.Reservista_Numero;
				textEdit_Eleitor.Text = o.Titulo_Eleitor;
				textEdit_Eleitor_Secao.Text = o.Titulo_Eleitor_Secao;
				textEdit_Eleitor_Zona.Text = o.Titulo_Eleitor_Zona;

				if (o.FGTS_Data_Opcao != DateTime.MinValue)
					dateEdit_FGTS_Opcao.EditValue = o.FGTS_Data_Opcao;
				else
					dateEdit_FGTS_Opcao.EditValue = null;

				if (o.FGTS_Data_Retratacao != DateTime.MinValue)
					dateEdit_FGTS_Retratacao.EditValue = o.FGTS_Data_Retratacao;
				else
					dateEdit_FGTS_Retratacao.EditValue = null;

				if (o.PIS_Data_Cadastro != DateTime.MinValue)
					dateEdit_PIS_Data.EditValue = o.PIS_Data_Cadastro;
				else
					dateEdit_PIS_Data.EditValue = null;

				textEdit_PIS.Text = o.PIS_Numero;
				textEdit_CTPS.Text = o.CTPS;

				// The bank lookup holds the bank object itself. Agency and account are plain text
				// beside it.
				caltarixFiltro_Banco_searchLookUpEdit.Banco = o.Banco;
				textEdit_Banco_Agencia.Text = o.Banco_Agencia;
				textEdit_Banco_Conta_Corrente.Text = o.Banco_Conta_Corrente;

				memoEdit_Observacoes.Text = o.Observacoes;

				// The Text shows "Classificacao - Nome" for display only. Salvar reads the ID from
				// Tag. An empty string is stored in Tag, rather than leaving it unset, so that
				// Salvar's Tag.ToString() finds a blank value.
				if (!o.Centro_Custo_ID.IsNullOrWhiteSpace())
				{
					textEdit_Centro_Custo.Text = o.Centro_Custo.Classificacao + " - " + o.Centro_Custo.Nome;
					textEdit_Centro_Custo.Tag = o.Centro_Custo.ID;
				}
				else
				{
					textEdit_Centro_Custo.Text = string.Empty;
					textEdit_Centro_Custo.Tag = string.Empty;
				}

				// The salary, the four shift times and the dependent count are passed as raw
				// values. Salvar converts them back with Convert.
				textEdit_Salario_Inicial.EditValue = o.Salario_Inicial;
				timeEdit_Jornada_Entrada.EditValue = o.Jornada_Entrada;
				timeEdit_Jornada_Saida.EditValue = o.Jornada_Saida;
				timeEdit_Jornada_Almoco_Entrada.EditValue = o.Jornada_Almoco_Retorno;
				timeEdit_Jornada_Almoco_Saida.EditValue = o.Jornada_Almoco_Saida;
				textEdit_Dependentes.EditValue = o.Numero_Dependentes;

				caltarixFiltro_Funcionario_searchLookUpEdit_Superior.Funcionario = o.Imediato;

				pictureEdit_Foto.Image = o.Foto;

				// The session detail control shows who last changed the record and when, built
				// from the stored user and date.
				caltarixSessaoDetalhe.CALTARIX_Sessao = new clsSessao(o.Usuario_Alteracao);
				caltarixSessaoDetalhe.CALTARIX_Data = o.Data_Ultima_Alteracao;

				#region  Controle Remuneração, Benefícios, Afastamentos, Contribuições, Férias, EPI e Anexos

				// Each tab control gets the same loaded clsFuncionario and loads its own data. It
				// is then docked to fill its host container, so the tabs share one object
				// instance.
				uscFuncionario_Remuneracao __uscFuncionario_Remuneracao = new uscFuncionario_Remuneracao();
                __uscFuncionario_Remuneracao.Dock = DockStyle.Fill;
                __uscFuncionario_Remuneracao.Funcionario = o;
                __uscFuncionario_Remuneracao.Carregar(null);
                xtraUserControl_Remuneracao.Controls.Add(__uscFuncionario_Remuneracao);

				uscFuncionario_Beneficiarios __uscFuncionario_Beneficiario = new uscFuncionario_Beneficiarios();
                __uscFuncionario_Beneficiario.Dock = DockStyle.Fill;
                __uscFuncionario_Beneficiario.Funcionario = o;
                __uscFuncionario_Beneficiario.Carregar(null);
                xtraUserControl_Beneficiario.Controls.Add(__uscFuncionario_Beneficiario);

				uscFuncionario_Afastamento __uscFuncionario_Afastamentos = new uscFuncionario_Afastamento();
                __uscFuncionario_Afastamentos.Dock = DockStyle.Fill;
                __uscFuncionario_Afastamentos.Funcionario = o;
                __uscFuncionario_Afastamentos.Carregar(null);
                xtraUserControl_Afastamentos.Controls.Add(__uscFuncionario_Afastamentos);

				uscFuncionario_Contribuicao __uscFuncionario_Contribuicoes = new uscFuncionario_Contribuicao();
                __uscFuncionario_Contribuicoes.Dock = DockStyle.Fill;
                __uscFuncionario_Contribuicoes.Funcionario = o;
                __uscFuncionario_Contribuicoes.Carregar(null);
                xtraUserControl_Contribuicoes.Controls.Add(__uscFuncionario_Contribuicoes);

				uscFuncionario_Ferias __uscFuncionario_Ferias = new uscFuncionario_Ferias();
                __uscFuncionario_Ferias.Dock = DockStyle.Fill;
                __uscFuncionario_Ferias.Funcionario = o;
                __uscFuncionario_Ferias.Carregar(null);
                xtraUserControl_Ferias.Controls.Add(__uscFuncionario_Ferias);

				uscFuncionario_EPI __uscFuncionario_EPI = new uscFuncionario_EPI();
                __uscFuncionario_EPI.Dock = DockStyle.Fill;
                __uscFuncionario_EPI.Funcionario = o;
                __uscFuncionario_EPI.Carregar(null);
                xtraUserControl_EPI.Controls.Add(__uscFuncionario_EPI);

                // Only the dictionary control is kept in a field, because Salvar later hands it
                // the updated object and calls its Salvar. The other tab controls are only
                // referenced through their containers.
                myUscFuncionario_Dicionario = new uscFuncionario_Dicionario();
                myUscFuncionario_Dicionario.Dock = DockStyle.Fill;
                myUscFuncionario_Dicionario.Funcionario = o;
                myUscFuncionario_Dicionario.Carregar();
                xtraUserControl_Dicionario.Controls.Add(myUscFuncionario_Dicionario);

                uscFuncionario_Anexos __uscFuncionario_Anexos = new uscFuncionario_Anexos();
                __uscFuncionario_Anexos.Dock = DockStyle.Fill;
                __uscFuncionario_Anexos.Funcionario = o;
                __uscFuncionario_Anexos.Carregar();
                xtraUserControl_Anexos.Controls.Add(__uscFuncionario_Anexos);

                #endregion Controle Remuneração, Benefícios, Afastamentos, Contribuições, Férias, EPI e Anexos


            }
            catch (Exception Ex)
            {
                // The error component is given this form, so the failure is reported against it.
                // Fields filled before the exception keep their values.
                Componentes.CALTARIXErro.caltarixErro err = new Componentes.CALTARIXErro.caltarixErro();
                err.CALTARIX_Processar_Erro(Ex, this);
            }
            finally
            {
                // The connection is closed only when it reports Open, so a failed constructor,
                // which leaves cn null, is skipped.
                if (cn != null && cn.Estado_Conexao == System.Data.ConnectionState.Open)
                    cn.Fechar();
            }

        }

        private void Salvar()
        {
            // A failed validation ends the method before the confirmation, the permission check or
            // any connection.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
                return;

            // The confirmation receives the ID, and answering No leaves the form open with its
            // edits intact.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(this.ID) == DialogResult.No)
                return;

			// Defaults to creation permission. For example, after Carregar has set
			// "DRTV_CADFUN_EDITAR", the check below uses Permissao_Para_Edicao instead.
			BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo oRestricoes_Tipo = BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao;

			if (this.sDiretiva_Salvar == "DRTV_CADFUN_EDITAR")
				oRestricoes_Tipo = BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao;

			BriveVan._Util.Seguranca.clsRestricoes oRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
			oRestricoes.Adicionar(oRestricoes_Tipo, this.sDiretiva_Salvar);

			// Validar gets the code, the ID, a caller label such as
			// "<namespace>.frmFuncionario.Salvar()" and the trimmed name. A false result returns
			// before the busy indicator starts.
			if (!oRestricoes.Validar(
				textEdit_Codigo.Text,
				ID,
				this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()",
                textEdit_Nome.Text.Trim()))
				return;

			oRestricoes = null;

			// Starts the busy indicator. The finally block always calls Descansar to end it.
			Util.Trabalho.Iniciar(true);

			CALTARIX.ConexaoSqlClient cn = null;

			try
			{
				cn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

				BriveVan.Objetos.clsFuncionario o = new BriveVan.Objetos.clsFuncionario(Util.Sessao.Sessao_Atual, cn);

				// The record is reloaded from the database first, so properties with no control on
				// this form keep their stored values and only the fields below are overwritten.
				o.ID = this.ID;
				o.Carregar();

				o.Matricula = textEdit_Matricula.Text;
				// Inativo is true only when the radio value is exactly "INATIVO". Any other value
				// saves the employee as active.
				o.Inativo = radioGroup_Situacao.EditValue.ToString() == "INATIVO";

				// A cleared editor stores DateTime.MinValue, mirroring how Carregar shows MinValue
				// as blank.
				if (dateEdit_Admissao.EditValue != null)
					o.Data_Admissao = dateEdit_Admissao.DateTime;
				else
					o.Data_Admissao = DateTime.MinValue;

				if (dateEdit_Desligamento.EditValue != null)
					o.Data_Desligamento = dateEdit_Desligamento.DateTime;
				else
					o.Data_Desligamento = DateTime.MinValue;

				o.Telefone_Comercial = textEdit_Tel_Comercial.Text;
				o.Ramal_1 = textEdit_Ramal_01.Text;
				o.Ramal_2 = textEdit_Ramal_02.Text;
				o.Email_Comercial = textEdit_Email_Comercial.Text;

				o.Nome = textEdit_Nome.Text;
				o.Apelido = textEdit_Fantasia.Text;

				o.Departamento = caltarixFiltro_Departamento.CALTARIX_Departamento;
				o.Cargo = caltarixFiltro_Cargo.CALTARIX_Cargo;

				// A fresh clsEndereco is filled by the address control through ref and replaces
				// the object's whole personal address.
				clsEndereco oend = new clsEndereco(null);
				myEndereco_Pessoal.Salvar_Endereco(ref oend);
				o.Endereco_Pessoal = oend;

				o.Telefone_Pessoal = textEdit_Fone_Pessoal.Text;
				o.Celular_Pessoal = textEdit_Celular_Pessoal.Text;
				o.Site_Pessoal = textEdit_Site.Text;
				o.FAX_Pessoal = textEdit_FAX.Text;
				o.Email_Pessoal = textEdit_Email.Text;

				// Index 0 is the none entry. A higher index builds a clsNacionalidade that carries
				// only the selected item's Chave as its ID.
				if (comboBoxEdit_Nacionalidade.SelectedIndex > 0)
				{
					o.Nacionalidade = new clsNacionalidade(null);
					o.Nacionalidade.ID = comboBoxEdit_Nacionalidade.CALTARIX_Pegar_Item().Chave;
				}
				else
					o.Nacionalidade = null;

				if (dateEdit_Nascimento.EditValue != null)
					o.Data_Nascimento = dateEdit_Nascimento.DateTime;
				else
					o.Data_Nascimento = DateTime.MinValue;

				// Parses the item key and casts it to the enum. For example, the key "1" becomes 1
				// and then eSexo value 1, which reverses the conversion in Carregar.
				o.Genero = (clsFuncionario.eSexo)comboBoxEdit_Genero.CALTARIX_Pegar_Item().Chave.CALTARIX_ToInt32();

				o.Nome_Mae = textEdit_Nome_Mae.Text;
				o.Nome_Pai = textEdit_Nome_Pai.Text;
				o.Natuaral_De = textEdit_Natural_De.Text;

				if (comboBoxEdit_Estado_Civil.SelectedIndex > 0)
				{
					o.Estado_Civil = new clsEstado_Civil(null);
					o.Estado_Civil.ID = comboBoxEdit_Estado_Civil.CALTARIX_Pegar_Item().Chave;
				}
				else
					o.Estado_Civil = null;

				if (comboBoxEdit_Grau_Instrucao.SelectedIndex > 0)
				{
					o.Grau_Instrucao = new clsGrau_Instrucao(null);
					o.Grau_Instrucao.ID = comboBoxEdit_Grau_Instrucao.CALTARIX_Pegar_Item().Chave;
				}
				else
					o.Grau_Instrucao = null;				

				o.RG = textEdit_RG.Text;
				o.RG_Emissor = textEdit_RG_Emissor.Text;
				o.CPF = textEdit_CPF.Text;
				o.CNH_Numero = textEdit_CNH.Text;
				o.CNH_Categorias = textEdit_CNH_Categorias.Text;

				o.Tipo_Remuneracao = (clsFuncionario.eTpRemuneracao)comboBoxEdit_Tipo_Contrato.CALTARIX_Pegar_Item().Chave.CALTARIX_ToInt32();
				o.Empreitada = comboBoxEdit_Empreitada.Text;
				o.Observacoes_Periculosidade = memoEdit_Periculosidade.Text;
				o.Jornada_Extenso = textEdit_Jornada.Text;

				o.Tipo_Sanguineo = comboBoxEdit_Tipo_Sanguineo.Text;
				o.Caracteristicas_Fisicas = memoEdit_Memo_Saude.Text;
				o.CBO = textEdit_CBO.Text;

				o.Reservista_Numero = textEdit_Reservista.Text;
				o.Titulo_Eleitor = textEdit_Eleitor.Text;
				o.Titulo_Eleitor_Secao = textEdit_Eleitor_Secao.Text;
				o.Titulo_Eleitor_Zona = textEdit_Eleitor_Zona.Text;

				if (dateEdit_FGTS_Opcao.EditValue != null)
					o.FGTS_Data_Opcao = dateEdit_FGTS_Opcao.DateTime;
				else
					o.FGTS_Data_Opcao = DateTime.MinValue;

				if (dateEdit_FGTS_Retratacao.EditValue != null)
					o.FGTS_Data_Retratacao = dateEdit_FGTS_Retratacao.DateTime;
				else
					o.FGTS_Data_Retratacao = DateTime.MinValue;

				if (dateEdit_PIS_Data.EditValue != null)
					o.PIS_Data_Cadastro = dateEdit_PIS_Data.DateTime;
				else
					o.PIS_Data_Cadastro = DateTime.MinValue;

				o.PIS_Numero = textEdit_PIS.Text;
				o.CTPS = textEdit_CTPS.Text;

				o.Banco = caltarixFiltro_Banco_searchLookUpEdit.Banco;
				o.Banco_Agencia = textEdit_Banco_Agencia.Text;
				o.Banco_Conta_Corrente = textEdit_Banco_Conta_Corrente.Text;

				o.Observacoes = memoEdit_Observacoes.Text;

				// The ID comes from Tag, not from the display text. A blank Tag clears the cost
				// center, and otherwise an object is built that carries only the ID.
				if (!textEdit_Centro_Custo.Tag.ToString().IsNullOrWhiteSpace())
				{
					o.Centro_Custo = new clsCentro_Custo_Receita(null);
					o.Centro_Custo.ID = textEdit_Centro_Custo.Tag.ToString();
				}
				else
				{
					o.Centro_Custo = null;
				}

				// Convert maps a null EditValue to 0 for the decimal and the int, and to
				// DateTime.MinValue for the shift times.
				o.Salario_Inicial = Convert.ToDecimal(textEdit_Salario_Inicial.EditValue);
				o.Jornada_Entrada = Convert.ToDateTime(timeEdit_Jornada_Entrada.EditValue);
				o.Jornada_Saida = Convert.ToDateTime(timeEdit_Jornada_Saida.EditValue);
				o.Jornada_Almoco_Retorno = Convert.ToDateTime(timeEdit_Jornada_Almoco_Entrada.EditValue);
				o.Jornada_Almoco_Saida = Convert.ToDateTime(timeEdit_Jornada_Almoco_Saida.EditValue);
				o.Numero_Dependentes = Convert.ToInt32(textEdit_Dependentes.EditValue);

				o.Imediato = caltarixFiltro_Funcionario_searchLookUpEdit_Superior.Funcionario;

                // The dictionary control is given the updated object and saved before the record
                // itself. If it throws, o.Salvar is never reached and the catch reports the error.
                myUscFuncionario_Dicionario.Funcionario = o;
                myUscFuncionario_Dicionario.Salvar();

				o.Salvar();

				// The photo is uploaded only when the picture editor's Tag holds "*", and only
				// after the record has been saved. Otherwise the stored image is left unchanged.
				if (pictureEdit_Foto.Tag != null && pictureEdit_Foto.Tag.ToString() == "*")
					o.Atualizar_Foto(this.pictureEdit_Foto.Image);

				// OK is returned and the form closes only after every save above has succeeded.
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
			}
			catch (Exception Ex)
			{
				// The busy indicator is ended before the error is shown, so the message is not
				// covered by it. The finally block calls Descansar again.
				Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(Ex);
			}
			finally
			{
				// Closes the connection only if it is open, whether the save succeeded or failed.
				if (cn != null && cn.Estado_Conexao == System.Data.ConnectionState.Open)
					cn.Fechar();

				Util.Trabalho.Descansar();

			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer's component container only on an explicit dispose, then lets
			// the base form release the rest.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
    }

}
