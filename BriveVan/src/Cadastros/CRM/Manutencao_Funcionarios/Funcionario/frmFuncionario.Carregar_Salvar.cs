/*
 * Carregar reads one employee by the form's ID and copies its properties into the editors. It then
 * builds the tab sub-controls, all bound to that same loaded clsFuncionario. Salvar checks
 * validation, confirmation and a permission keyed on sDiretiva_Salvar. It then reloads the record
 * by ID, overwrites its properties from the editors, saves the dictionary sub-control before the
 * employee and updates the photo afterwards. Carregar sets sDiretiva_Salvar to the edit directive,
 * so Salvar asks for edit permission once Carregar has run and for creation permission otherwise.
 * Each method opens its own connection and closes it in finally when it is still open.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

using CALTARIX;
using CALTARIX.Extensions;

using BriveVan._Util.Seguranca;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.CRM.Manutencao_Funcionarios.Funcionario
{
    public partial class frmFuncionario : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Loads the employee with this form's ID into every field, then builds one sub-control per
        /// tab, each bound to the same loaded instance. Any exception is reported through
        /// caltarixErro with this form as owner. The fields already filled stay as they are.
        /// </summary>
        public void Carregar()
        {
            // Declared outside the try so the finally block can still close the connection when
            // creating or loading the employee throws.
            ConexaoSqlClient myConexao = null;

            try
            {
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsFuncionario myFuncionario = new clsFuncionario(Util.Sessao.Sessao_Atual, myConexao);

                myFuncionario.ID = ID;
                // ID must already be set on the form; the record is read through the connection
                // opened just above.
                myFuncionario.Carregar();

                // Set right after the load and before any field is copied. Salvar compares this
                // value to choose edit permission over creation permission, so it is already in
                // place even if a later line throws.
                sDiretiva_Salvar = "DRTV_CADFUN_EDITAR";

                //Edição
                textEdit_Codigo.Text = myFuncionario.Codigo;
                textEdit_Matricula.Text = myFuncionario.Matricula;

                // Only the two values "ATIVO" and "INATIVO" are written here. Salvar treats any
                // value other than "INATIVO" as active.
                if (myFuncionario.Inativo == false)
                    radioGroup_Situacao.EditValue = "ATIVO";
                else
                    radioGroup_Situacao.EditValue = "INATIVO";

                // DateTime.MinValue marks an unset date and is shown as an empty editor by setting
                // EditValue to null. Salvar turns a null EditValue back into DateTime.MinValue,
                // and the other date editors below follow the same rule.
                if (myFuncionario.Data_Admissao != DateTime.MinValue)
                    dateEdit_Admissao.EditValue = myFuncionario.Data_Admissao;
                else
                    dateEdit_Admissao.EditValue = null;

                if (myFuncionario.Data_Desligamento != DateTime.MinValue)
                    dateEdit_Desligamento.EditValue = myFuncionario.Data_Desligamento;
                else
                    dateEdit_Desligamento.EditValue = null;

                textEdit_Tel_Comercial.Text = myFuncionario.Telefone_Comercial;
                textEdit_Ramal_01.Text = myFuncionario.Ramal_1;
                textEdit_Ramal_02.Text = myFuncionario.Ramal_2;
                textEdit_Email_Comercial.Text = myFuncionario.Email_Comercial;

                textEdit_Nome.Text = myFuncionario.Nome;
                textEdit_Fantasia.Text = myFuncionario.Apelido;
                caltarixFiltro_Departamento.CALTARIX_Departamento = myFuncionario.Departamento;
                caltarixFiltro_Cargo.CALTARIX_Cargo = myFuncionario.Cargo;

                // The address is not copied field by field; the address control fills its own
                // editors from the Endereco_Pessoal object.
                myEndereco_Pessoal.Carregar_Endereco(myFuncionario.Endereco_Pessoal);

                textEdit_Fone_Pessoal.Text = myFuncionario.Telefone_Pessoal;
                textEdit_Celular_Pessoal.Text = myFuncionario.Celular_Pessoal;
                textEdit_Site.Text = myFuncionario.Site_Pessoal;
                textEdit_FAX.Text = myFuncionario.FAX_Pessoal;
                textEdit_Email.Text = myFuncionario.Email_Pessoal;

                // A blank ID selects index 0. Salvar treats index 0 as no selection and stores
                // null, so the first item must stay the empty choice. Estado civil and grau de
                // instrução below work the same way.
                if (myFuncionario.Nacionalidade_ID.IsNullOrWhiteSpace() == false)
                    comboBoxEdit_Nacionalidade.CALTARIX_Posicionar_Item(myFuncionario.Nacionalidade_ID);
                else
                    comboBoxEdit_Nacionalidade.SelectedIndex = 0;

                if (myFuncionario.Data_Nascimento != DateTime.MinValue)
                    dateEdit_Nascimento.EditValue = myFuncionario.Data_Nascimento;
                else
                    dateEdit_Nascimento.EditValue = null;

                // The enum is converted to Int16 and then to text to match the item key, so an
                // enum value of 1 selects the item whose key is "1". Salvar parses that key back
                // into the enum.
                comboBoxEdit_Genero.CALTARIX_Posicionar_Item(Convert.ToInt16(myFuncionario.Genero).ToString());
                    
                textEdit_Nome_Mae.Text = myFuncionario.Nome_Mae;
                textEdit_Nome_Pai.Text = myFuncionario.Nome_Pai;
                textEdit_Natural_De.Text = myFuncionario.Natuaral_De;

                if (myFuncionario.Estado_Civil_ID.IsNullOrWhiteSpace() == false)
                    comboBoxEdit_Estado_Civil.CALTARIX_Posicionar_Item(myFuncionario.Estado_Civil_ID);
                else
                    comboBoxEdit_Estado_Civil.SelectedIndex = 0;

                if (myFuncionario.Grau_Instrucao_ID.IsNullOrWhiteSpace() == false)
                    comboBoxEdit_Grau_Instrucao.CALTARIX_Posicionar_Item(myFuncionario.Grau_Instrucao_ID);
                else
                    comboBoxEdit_Grau_Instrucao.SelectedIndex = 0;

                textEdit_RG.Text = myFuncionario.RG;
                textEdit_RG_Emissor.Text = myFuncionario.RG_Emissor;
                textEdit_CPF.Text = myFuncionario.CPF;
                textEdit_CNH.Text = myFuncionario.CNH_Numero;
                textEdit_CNH_Categorias.Text = myFuncionario.CNH_Categorias;

                //Remuneração
                comboBoxEdit_Tipo_Contrato.CALTARIX_Posicionar_Item(Convert.ToInt16(myFuncionario.Tipo_Remuneracao).ToString());
                // Empreitada and the blood type are carried as the combo's Text rather than an
                // item key, and Salvar reads Text back in the same way.
                comboBoxEdit_Empreitada.Text = myFuncionario.Empreitada;
                memoEdit_Periculosidade.Text = myFuncionario.Observacoes_Periculosidade;
                textEdit_Jornada.Text = myFuncionario.Jornada_Extenso;

                comboBoxEdit_Tipo_Sanguineo.Text = myFuncionario.Tipo_Sanguineo;
                memoEdit_Memo_Saude.Text = myFuncionario.Caracteristicas_Fisicas;

                textEdit_CBO.Text = myFuncionario.CBO;

                textEdit_Reservista.Text = myFuncionario.Reservista_Numero;
                textEdit_Eleitor.Text = myFuncionario.Titulo_Eleitor;
                textEdit_Eleitor_Secao.Text = myFuncionario.Titulo_Eleitor_Secao;
                textEdit_Eleitor_Zona.Text = myFuncionario.Titulo_Eleitor_Zona;

                if (myFuncionario.FGTS_Data_Opcao != DateTime.MinValue)
                    dateEdit_FGTS_Opcao.EditValue = myFuncionario.FGTS_Data_Opcao;
                else
                    dateEdit_FGTS_Opcao.EditValue = null;

                if (myFuncionario.FGTS_Data_Retratacao != DateTime.MinValue)
                    dateEdit_FGTS_Retratacao.EditValue = myFuncionario.FGTS_Data_Retratacao;
                else
                    dateEdit_FGTS_Retratacao.EditValue = null;

                if (myFuncionario.PIS_Data_Cadastro != DateTime.MinValue)
                    dateEdit_PIS_Data.EditValue = myFuncionario.PIS_Data_Cadastro;
                else
                    dateEdit_PIS_Data.EditValue = null;

                textEdit_PIS.Text = myFuncionario.PIS_Numero;
                textEdit_CTPS.Text = myFuncionario.CTPS;

                caltarixFiltro_Banco_searchLookUpEdit.Banco = myFuncionario.Banco;
                textEdit_Banco_Agencia.Text = myFuncionario.Banco_Agencia;
                textEdit_Banco_Conta_Corrente.Text = myFuncionario.Banco_Conta_Corrente;

                memoEdit_Observacoes.Text = myFuncionario.Observacoes;

                // The editor shows "Classificacao - Nome" while the ID goes in Tag. Salvar reads
                // only the Tag, so the text is for display only.
                if (myFuncionario.Centro_Custo_ID.IsNullOrWhiteSpace() == false)
                {
                    textEdit_Centro_Custo.Text = myFuncionario.Centro_Custo.Classificacao + " - " + myFuncionario.Centro_Custo.Nome;
                    textEdit_Centro_Custo.Tag = myFuncionario.Centro_Custo.ID;
                }
                else
                {
                    // Tag is set to an empty string rather than left null, because Salvar calls
                    // Tag.ToString() before testing for blank.
                    textEdit_Centro_Custo.Text = string.Empty;
                    textEdit_Centro_Custo.Tag = string.Empty;
                }

                // Salary, work hours and number of dependents go straight into EditValue. Salvar
                // reads them back with Convert, so an empty editor comes back as 0 or
                // DateTime.MinValue.
                textEdit_Salario_Inicial.EditValue = myFuncionario.Salario_Inicial;
                timeEdit_Jornada_Entrada.EditValue = myFuncionario.Jornada_Entrada;
                timeEdit_Jornada_Saida.EditValue = myFuncionario.Jornada_Saida;
                timeEdit_Jornada_Almoco_Entrada.EditValue = myFuncionario.Jornada_Almoco_Retorno;
                timeEdit_Jornada_Almoco_Saida.EditValue = myFuncionario.Jornada_Almoco_Saida;
                textEdit_Dependentes.EditValue = myFuncionario.Numero_Dependentes;

                caltarixFiltro_Funcionario_searchLookUpEdit_Superior.Funcionario = myFuncionario.Imediato;

                // The image is only shown here. Salvar writes the photo back only when
                // pictureEdit_Foto.Tag is "*", and this method never sets that Tag.
                pictureEdit_Foto.Image = myFuncionario.Foto;

                //Rodapé
                caltarixSessaoDetalhe.CALTARIX_Sessao = new clsSessao(myFuncionario.Usuario_Alteracao);
                // The footer shows who last changed the record and when, built from the loaded
                // user and date.
                caltarixSessaoDetalhe.CALTARIX_Data = myFuncionario.Data_Ultima_Alteracao;

                //SubTelas
                //Remuneração
                uscFuncionario_Remuneracao myRemuneracao = new uscFuncionario_Remuneracao();
                // Each sub-control fills its tab and receives the loaded employee before its
                // Carregar runs, so its data is read for this record. Only then is it added to its
                // tab container.
                myRemuneracao.Dock = DockStyle.Fill;
                myRemuneracao.Funcionario = myFuncionario;
                myRemuneracao.Carregar(null);
                xtraUserControl_Remuneracao.Controls.Add(myRemuneracao);

                //Beneficiários
                uscFuncionario_Beneficiarios myBeneficiarios = new uscFuncionario_Beneficiarios();
                myBeneficiarios.Dock = DockStyle.Fill;
                myBeneficiarios.Funcionario = myFuncionario;
                myBeneficiarios.Carregar(null);
                xtraUserControl_Beneficiario.Controls.Add(myBeneficiarios);

                //Afastamento
                uscFuncionario_Afastamento myAfastamento = new uscFuncionario_Afastamento();
                myAfastamento.Dock = DockStyle.Fill;
                myAfastamento.Funcionario = myFuncionario;
                myAfastamento.Carregar(null);
                xtraUserControl_Afastamentos.Controls.Add(myAfastamento);

                //Contribuição
                uscFuncionario_Contribuicao myContribuicao = new uscFuncionario_Contribuicao();
                myContribuicao.Dock = DockStyle.Fill;
                myContribuicao.Funcionario = myFuncionario;
                myContribuicao.Carregar(null);
                xtraUserControl_Contribuicoes.Controls.Add(myContribuicao);

                //Férias
                uscFuncionario_Ferias myFerias = new uscFuncionario_Ferias();
                myFerias.Dock = DockStyle.Fill;
                myFerias.Funcionario = myFuncionario;
                myFerias.Carregar(null);
                xtraUserControl_Ferias.Controls.Add(myFerias);

                //EPI
                uscFuncionario_EPI myEPI = new uscFuncionario_EPI();
                myEPI.Dock = DockStyle.Fill;
                myEPI.Funcionario = myFuncionario;
                myEPI.Carregar(null);
                xtraUserControl_EPI.Controls.Add(myEPI);

                //Dicionario
                myUscFuncionario_Dicionario = new uscFuncionario_Dicionario();
                // Unlike the other tabs, this control is kept in a field because Salvar must hand
                // it the edited employee and call its Salvar.
                myUscFuncionario_Dicionario.Dock = DockStyle.Fill;
                myUscFuncionario_Dicionario.Funcionario = myFuncionario;
                myUscFuncionario_Dicionario.Carregar();
                xtraUserControl_Dicionario.Controls.Add(myUscFuncionario_Dicionario);

                //Anexos
                uscFuncionario_Anexos myAnexos = new uscFuncionario_Anexos();
                myAnexos.Dock = DockStyle.Fill;
                myAnexos.Funcionario = myFuncionario;
                // Anexos and Dicionario call Carregar with no argument, while the other tabs pass
                // null.
                myAnexos.Carregar();
                xtraUserControl_Anexos.Controls.Add(myAnexos);
            }
            catch (System.Exception ex)
            {
                // The error handler receives this form, so the error is reported against it.
                BriveVan.Componentes.CALTARIXErro.caltarixErro myErro = new Componentes.CALTARIXErro.caltarixErro();
                myErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                // The connection is closed only if it was created and is still open; a constructor
                // failure leaves myConexao null.
                if (myConexao != null)
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        myConexao.Fechar();
            }
        }

        /// <summary>
        /// Runs four gates in order: field validation, a yes/no confirmation, a permission check,
        /// and then the save itself. A failed gate returns with nothing written, and the form
        /// closes with DialogResult.OK only after a save without exceptions.
        /// </summary>
        private void Salvar()
        {
            //Validar
            if (caltarixValidacao.CALTARIX_Executar_Validacao() == false)
                return;

            //Perguntar
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(ID) == DialogResult.No)
                return;

            //Permissao
            clsRestricoes.eTipo_Informativo eTipoInformativo = clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao;

            // Only Carregar sets this directive in the code shown, so without a prior load Salvar
            // checks creation permission under whatever sDiretiva_Salvar holds.
            if (sDiretiva_Salvar == "DRTV_CADFUN_EDITAR")
                eTipoInformativo = clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao;

            clsRestricoes myRestricao = new clsRestricoes();
            // One restriction is registered: the permission kind and the directive. Validar below
            // checks it.
            myRestricao.Adicionar(eTipoInformativo, sDiretiva_Salvar);
            // The caller is identified by its full type name plus method, for example
            // "BriveVan.Cadastros.CRM.Manutencao_Funcionarios.Funcionario.frmFuncionario.Salvar()",
            // along with the code, the ID and the trimmed name.
            if (myRestricao.Validar(textEdit_Codigo.Text, ID, this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", textEdit_Nome.Text.Trim()) == false)
                return;

            //Salvar
            Util.Trabalho.Iniciar(true);

            // The busy state started just above is ended in both catch and finally, so error paths
            // also release it.
            ConexaoSqlClient myConexao = null;

            try
            {
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsFuncionario myFuncionario = new clsFuncionario(Util.Sessao.Sessao_Atual, myConexao);

                // The record is reloaded from the database before editing. Properties not shown on
                // this form keep their stored values instead of being cleared.
                myFuncionario.ID = ID;
                myFuncionario.Carregar();

                //Informações de cadastro
                myFuncionario.Matricula = textEdit_Matricula.Text;

                // EditValue must not be null here. Any value other than "INATIVO", "ATIVO"
                // included, saves the employee as active.
                if (radioGroup_Situacao.EditValue.ToString() == "INATIVO")
                    myFuncionario.Inativo = true;
                else
                    myFuncionario.Inativo = false;

                // An empty date editor is stored as DateTime.MinValue, the same value Carregar
                // reads as unset.
                if (dateEdit_Admissao.EditValue != null)
                    myFuncionario.Data_Admissao = dateEdit_Admissao.DateTime;
                else
                    myFuncionario.Data_Admissao = DateTime.MinValue;

                if (dateEdit_Desligamento.EditValue != null)
                    myFuncionario.Data_Desligamento = dateEdit_Desligamento.DateTime;
                else
                    myFuncionario.Data_Desligamento = DateTime.MinValue;

                myFuncionario.Telefone_Comercial = textEdit_Tel_Comercial.Text;
                myFuncionario.Ramal_1 = textEdit_Ramal_01.Text;
                myFuncionario.Ramal_2 = textEdit_Ramal_02.Text;
                myFuncionario.Email_Comercial = textEdit_Email_Comercial.Text;

                myFuncionario.Nome = textEdit_Nome.Text;
                myFuncionario.Apelido = textEdit_Fantasia.Text;
                myFuncionario.Departamento = caltarixFiltro_Departamento.CALTARIX_Departamento;
                myFuncionario.Cargo = caltarixFiltro_Cargo.CALTARIX_Cargo;

                // A new address object on the same session and connection is filled by the address
                // control through ref. It replaces the address that came with the loaded record.
                clsEndereco myEndereco = new clsEndereco(Util.Sessao.Sessao_Atual, myConexao);
                myEndereco_Pessoal.Salvar_Endereco(ref myEndereco);
                myFuncionario.Endereco_Pessoal = myEndereco;

                myFuncionario.Telefone_Pessoal = textEdit_Fone_Pessoal.Text;
                myFuncionario.Celular_Pessoal = textEdit_Celular_Pessoal.Text;
                myFuncionario.Site_Pessoal = textEdit_Site.Text;
                myFuncionario.FAX_Pessoal = textEdit_FAX.Text;

                myFuncionario.Email_Pessoal = textEdit_Email.Text;

                // Index 0 is the empty choice and saves null. Any other index saves a new object
                // with only its ID set, taken from the selected item's Chave.
                if (comboBoxEdit_Nacionalidade.SelectedIndex > 0)
                {
                    myFuncionario.Nacionalidade = new clsNacionalidade(Util.Sessao.Sessao_Atual, myConexao);
                    myFuncionario.Nacionalidade.ID = comboBoxEdit_Nacionalidade.CALTARIX_Pegar_Item().Chave;
                }
                else
                    myFuncionario.Nacionalidade = null;

                if (dateEdit_Nascimento.EditValue != null)
                    myFuncionario.Data_Nascimento = dateEdit_Nascimento.DateTime;
                else
                    myFuncionario.Data_Nascimento = DateTime.MinValue;

                // The selected item's key text is converted to an int with 0 as the given default,
                // then cast to eSexo. This is the reverse of the Int16 text key written by
                // Carregar.
                myFuncionario.Genero = (clsFuncionario.eSexo)CALTARIX.Extensions.ExtString.CALTARIX_ToInt32(this.comboBoxEdit_Genero.CALTARIX_Pegar_Item().Chave, 0);
                myFuncionario.Nome_Mae = textEdit_Nome_Mae.Text;
                myFuncionario.Nome_Pai = textEdit_Nome_Pai.Text;
                myFuncionario.Natuaral_De = textEdit_Natural_De.Text;

                if (comboBoxEdit_Estado_Civil.SelectedIndex > 0)
                {
                    myFuncionario.Estado_Civil = new clsEstado_Civil(Util.Sessao.Sessao_Atual, myConexao);
                    myFuncionario.Estado_Civil.ID = comboBoxEdit_Estado_Civil.CALTARIX_Pegar_Item().Chave;
                }
                else
                    myFuncionario.Estado_Civil = null;

                if (comboBoxEdit_Grau_Instrucao.SelectedIndex > 0)
                {
                    myFuncionario.Grau_Instrucao = new clsGrau_Instrucao(Util.Sessao.Sessao_Atual, myConexao);
                    myFuncionario.Grau_Instrucao.ID = comboBoxEdit_Grau_Instrucao.CALTARIX_Pegar_Item().Chave;
                }
                else
                    myFuncionario.Grau_Instrucao = null;

                myFuncionario.RG = textEdit_RG.Text;
                myFuncionario.RG_Emissor = textEdit_RG_Emissor.Text;
                myFuncionario.CPF = textEdit_CPF.Text;
                myFuncionario.CNH_Numero = textEdit_CNH.Text;
                myFuncionario.CNH_Categorias = textEdit_CNH_Categorias.Text;
            
                //Remuneração
                myFuncionario.Tipo_Remuneracao = (clsFuncionario.eTpRemuneracao)CALTARIX.Extensions.ExtString.CALTARIX_ToInt32(this.comboBoxEdit_Tipo_Contrato.CALTARIX_Pegar_Item().Chave, 0);
                myFuncionario.Empreitada = comboBoxEdit_Empreitada.Text;
                myFuncionario.Observacoes_Periculosidade = memoEdit_Periculosidade.Text;
                myFuncionario.Jornada_Extenso = textEdit_Jornada.Text;

                myFuncionario.Tipo_Sanguineo = comboBoxEdit_Tipo_Sanguineo.Text;
                myFuncionario.Caracteristicas_Fisicas = memoEdit_Memo_Saude.Text;

                myFuncionario.CBO = textEdit_CBO.Text;

                myFuncionario.Reservista_Numero = textEdit_Reservista.Text;
                myFuncionario.Titulo_Eleitor = textEdit_Eleitor.Text;
                myFuncionario.Titulo_Eleitor_Secao = textEdit_Eleitor_Secao.Text;
                myFuncionario.Titulo_Eleitor_Zona = textEdit_Eleitor_Zona.Text;

                if (dateEdit_FGTS_Opcao.EditValue != null)
                    myFuncionario.FGTS_Data_Opcao = dateEdit_FGTS_Opcao.DateTime;
                else
                    myFuncionario.FGTS_Data_Opcao = DateTime.MinValue;

                if (dateEdit_FGTS_Retratacao.EditValue != null)
                    myFuncionario.FGTS_Data_Retratacao = dateEdit_FGTS_Retratacao.DateTime;
                else                    
                    myFuncionario.FGTS_Data_Retratacao = DateTime.MinValue;

                if (dateEdit_PIS_Data.EditValue != null)
                    myFuncionario.PIS_Data_Cadastro = dateEdit_PIS_Data.DateTime;
                else
                    myFuncionario.PIS_Data_Cadastro = DateTime.MinValue;

                myFuncionario.PIS_Numero = textEdit_PIS.Text;
                myFuncionario.CTPS = textEdit_CTPS.Text;

                myFuncionario.Banco = caltarixFiltro_Banco_searchLookUpEdit.Banco;
                myFuncionario.Banco_Agencia = textEdit_Banco_Agencia.Text;
                myFuncionario.Banco_Conta_Corrente = textEdit_Banco_Conta_Corrente.Text;

                myFuncionario.Observacoes = memoEdit_Observacoes.Text;

                // Relies on Carregar having left Tag non-null: either the cost center ID or an
                // empty string. A blank Tag saves no cost center.
                if (textEdit_Centro_Custo.Tag.ToString().IsNullOrWhiteSpace() == false)
                {
                    myFuncionario.Centro_Custo = new clsCentro_Custo_Receita(Util.Sessao.Sessao_Atual, myConexao);
                    myFuncionario.Centro_Custo.ID = textEdit_Centro_Custo.Tag.ToString();
                }
                else
                    myFuncionario.Centro_Custo = null;

                // Convert maps a null EditValue to 0 for the salary and dependents and to
                // DateTime.MinValue for the times. Text that is not a number or a time throws, and
                // the catch below reports it.
                myFuncionario.Salario_Inicial = Convert.ToDecimal(textEdit_Salario_Inicial.EditValue);
                myFuncionario.Jornada_Entrada = Convert.ToDateTime(timeEdit_Jornada_Entrada.EditValue);
                myFuncionario.Jornada_Saida = Convert.ToDateTime(timeEdit_Jornada_Saida.EditValue);
                myFuncionario.Jornada_Almoco_Retorno = Convert.ToDateTime(timeEdit_Jornada_Almoco_Entrada.EditValue);
                myFuncionario.Jornada_Almoco_Saida = Convert.ToDateTime(timeEdit_Jornada_Almoco_Saida.EditValue);
                myFuncionario.Numero_Dependentes = Convert.ToInt32(textEdit_Dependentes.EditValue);

                // The superior is taken as the object the lookup editor holds, not rebuilt from an
                // ID.
                myFuncionario.Imediato = caltarixFiltro_Funcionario_searchLookUpEdit_Superior.Funcionario;

                // The dictionary control is given the edited instance, not the one bound in
                // Carregar, and saves before the employee's own Salvar.
                myUscFuncionario_Dicionario.Funcionario = myFuncionario;
                myUscFuncionario_Dicionario.Salvar();

                // Persists the employee with every property copied above through the connection
                // opened in this method.
                myFuncionario.Salvar();

                // The photo is written only after the employee is saved, and only when the
                // picture's Tag is "*". Tag is tested for null first so ToString cannot throw.
                if (pictureEdit_Foto.Tag != null && pictureEdit_Foto.Tag.ToString() == "*")
                    myFuncionario.Atualizar_Foto(pictureEdit_Foto.Image);

                // Reached only when every save above succeeded; on an exception the form stays
                // open with its edits.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (System.Exception ex)
            {
                // The busy state is ended before the error message is shown, and it is ended again
                // in finally.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Same closing rule as Carregar: close only a connection that exists and is open.
                if (myConexao != null)
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        myConexao.Fechar();

                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Releases the designer's component container when disposing managed resources, then lets
        /// the base form finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container exists only when the designer created one, so it is checked
            // for null first.
            if (disposing && components != null)
                components.Dispose();

            // Always called, whether disposing is true or false, so the base form can release its
            // own resources.
            base.Dispose(disposing);
        }
    }
}
