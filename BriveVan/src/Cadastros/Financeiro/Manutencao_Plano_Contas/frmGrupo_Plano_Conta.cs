/*
 * Edits one cash-flow account group on a form. Novo prepares a new group under an optional parent
 * with a given nature. Carregar fills the fields from the record whose key is in ID. Salvar is
 * bound to the save button: it validates, writes the fields back and closes the form with OK. Each
 * of the three opens its own connection from Util.Logon.String_Conexao and closes it in finally.
 * Natureza is held in the radio group as the strings "INGRESSO" or "DESEMBOLSO" and is mapped to
 * and from eNatureza by hand.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Plano_Contas
{
    public partial class frmGrupo_Plano_Conta : XtraForm
    {
        /// <summary>
        /// Key of the record being edited. When it is empty, Salvar creates a new group instead of
        /// loading and updating an existing one.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Parent given to Novo. It stays null for a root group and for a form filled through
        /// Carregar.
        /// </summary>
        private Objetos.clsGrupo_Conta_Fluxo_Caixa grupo_pai;

        #region "Construtores"
        public frmGrupo_Plano_Conta()
        {
            InitializeComponent();

            Inicializar_Componentes();

            this.Shown += (s, e) => textEdit_Descricao.Focus();
        }
        #endregion

        #region "Inicializar componentes."
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar);

            textEdit_Codigo.ReadOnly = true;
            textEdit_Codigo.TabStop = false;

            // Puts the name field under caltarixValidacao for the whole life of the form; Natureza
            // is added only when it is left editable.
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Descricao);
        }
        #endregion

        #region "Novo lançamento"
        /// <summary>
        /// When natureza is Ingresso or Desembolso, the radio group is set to that value and
        /// locked. Any other value leaves it empty, editable and under validation, so Salvar cannot
        /// pass until the user picks one.
        /// </summary>
        public void Novo(Objetos.clsGrupo_Conta_Fluxo_Caixa grupo_pai, Objetos.clsGrupo_Conta_Fluxo_Caixa.eNatureza natureza)
        {
            this.grupo_pai = grupo_pai;

            if (natureza == Objetos.clsGrupo_Conta_Fluxo_Caixa.eNatureza.Ingresso)
            {
                radioGroup_Natureza.EditValue = "INGRESSO";
                radioGroup_Natureza.ReadOnly = true;
            }
            else if (natureza == Objetos.clsGrupo_Conta_Fluxo_Caixa.eNatureza.Desembolso)
            {
                radioGroup_Natureza.EditValue = "DESEMBOLSO";
                radioGroup_Natureza.ReadOnly = true;
            }
            else
            {
                radioGroup_Natureza.EditValue = null;
                radioGroup_Natureza.ReadOnly = false;
                caltarixValidacao.CALTARIX_Adicionar_Controle(radioGroup_Natureza);
                caltarixValidacao.CALTARIX_Executar_Validacao(false);
            }

            ConexaoSqlClient cone = null;

            try
            {
                cone = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // obtém nome do grupo pai
                if (this.grupo_pai == null)
                {
                    textEdit_Nivel_Superior.Text = "<NÃO POSSUI>";
                }
                else
                {
                    // The parent borrows this call's connection only for Carregar. The finally
                    // block sets Conexao back to null, so the object kept in grupo_pai does not
                    // hold a closed connection when Salvar later attaches it.
                    this.grupo_pai.Conexao = cone;
                    this.grupo_pai.Carregar();
                    if (this.grupo_pai.Classificacao.IsNullOrWhiteSpace() == false)
                    {
                        // Example: a parent with Classificacao "1.2" and Nome "Receitas" shows
                        // "1.2 - Receitas"; a blank classification shows only the name.
                        textEdit_Nivel_Superior.Text = this.grupo_pai.Classificacao + " - " + this.grupo_pai.Nome;
                    }
                    else
                    {
                        textEdit_Nivel_Superior.Text = this.grupo_pai.Nome;
                    }
                    // Starts the new group's classification from the parent's, for the user to
                    // extend.
                    textEdit_Classificacao.Text = this.grupo_pai.Classificacao;
                }
            }
            catch (Exception er)
            {
                // Errors are shown through caltarixErro with this form as owner. Fields set before
                // the failure keep their values.
                Componentes.CALTARIXErro.caltarixErro caltaRix_Erro = new Componentes.CALTARIXErro.caltarixErro();
                caltaRix_Erro.CALTARIX_Processar_Erro(er, this);
            }
            finally
            {
                if ((cone != null) && (cone.Estado_Conexao == System.Data.ConnectionState.Open))
                {
                    cone.Fechar();
                }
                if(this.grupo_pai != null)
                {
                    this.grupo_pai.Conexao = null;
                }
            }
        }
        #endregion

        #region "Carregamento do lançamento"
        /// <summary>
        /// ID must be set before the call. A stored Natureza locks the radio group; a record
        /// without one leaves it editable and adds it to validation. The parent's label is built
        /// the same way as in Novo, but from obj.Grupo_Conta_Fluxo_Caixa_Pai, and only when the
        /// parent key is not blank.
        /// </summary>
        public void Carregar()
        {
            ConexaoSqlClient cone = null;

            try
            {
                cone = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Objetos.clsGrupo_Conta_Fluxo_Caixa obj = new Objetos.clsGrupo_Conta_Fluxo_Caixa(Util.Sessao.Sessao_Atual, cone);
                obj.ID = ID;
                obj.Carregar();

                checkEdit_Inativo.Checked = obj.Inativo;
                textEdit_Codigo.Text = obj.Codigo;
                textEdit_Descricao.Text = obj.Nome;
                textEdit_Classificacao.Text = obj.Classificacao;

                radioGroup_Natureza.ReadOnly = true;
                if (obj.Natureza == Objetos.clsGrupo_Conta_Fluxo_Caixa.eNatureza.Ingresso)
                {
                    radioGroup_Natureza.EditValue = "INGRESSO";
                }
                else if (obj.Natureza == Objetos.clsGrupo_Conta_Fluxo_Caixa.eNatureza.Desembolso)
                {
                    radioGroup_Natureza.EditValue = "DESEMBOLSO";
                }
                else
                {
                    radioGroup_Natureza.EditValue = null;
                    radioGroup_Natureza.ReadOnly = false;
                    caltarixValidacao.CALTARIX_Adicionar_Controle(radioGroup_Natureza);
                }

                memoEdit_Observacoes.Text = obj.Observacoes;

                if (obj.Grupo_Conta_Fluxo_Caixa_Pai_ID.IsNullOrWhiteSpace() == true)
                {
                    textEdit_Nivel_Superior.Text = "<NÃO POSSUI>";
                }
                else if (obj.Grupo_Conta_Fluxo_Caixa_Pai.Classificacao.IsNullOrWhiteSpace() == false)
                {
                    textEdit_Nivel_Superior.Text = obj.Grupo_Conta_Fluxo_Caixa_Pai.Classificacao + " - " + obj.Grupo_Conta_Fluxo_Caixa_Pai.Nome;
                }
                else
                {
                    textEdit_Nivel_Superior.Text = obj.Grupo_Conta_Fluxo_Caixa_Pai.Nome;
                }

                caltarixValidacao.CALTARIX_Executar_Validacao(false);
            }
            catch (Exception er)
            {
                Componentes.CALTARIXErro.caltarixErro caltaRix_Erro = new Componentes.CALTARIXErro.caltarixErro();
                caltaRix_Erro.CALTARIX_Processar_Erro(er, this);
            }
            finally
            {
                if ((cone != null) && (cone.Estado_Conexao == System.Data.ConnectionState.Open))
                {
                    cone.Fechar();
                }
            }
        }
        #endregion

        #region "Salvar lançamento"
        private void Salvar()
        {
            // Returns before any database work while a registered field fails validation, so the
            // form stays open for correction.
            if (caltarixValidacao.CALTARIX_Executar_Validacao(false) == false)
            {
                return;
            }

            ConexaoSqlClient cone = null;

            try
            {
                cone = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Objetos.clsGrupo_Conta_Fluxo_Caixa Obj = new Objetos.clsGrupo_Conta_Fluxo_Caixa(Util.Sessao.Sessao_Atual, cone);
                // An existing record is loaded first, so values this form does not show keep what
                // is stored. A new record instead gets the parent kept by Novo, which is null for
                // a root group.
                if (ID.IsNullOrWhiteSpace() == false)
                {
                    Obj.ID = ID;
                    Obj.Carregar();
                }
                else
                {
                    Obj.Grupo_Conta_Fluxo_Caixa_Pai = this.grupo_pai;
                }

                Obj.Inativo = checkEdit_Inativo.Checked;
                Obj.Nome = textEdit_Descricao.Text;
                Obj.Classificacao = textEdit_Classificacao.Text;
                // A value other than the two strings leaves Obj.Natureza as it was loaded or
                // created.
                if (radioGroup_Natureza.EditValue.ToString() == "INGRESSO")
                {
                    Obj.Natureza = Objetos.clsGrupo_Conta_Fluxo_Caixa.eNatureza.Ingresso;
                }
                else if (radioGroup_Natureza.EditValue.ToString() == "DESEMBOLSO")
                {
                    Obj.Natureza = Objetos.clsGrupo_Conta_Fluxo_Caixa.eNatureza.Desembolso;
                }

                Obj.Observacoes = memoEdit_Observacoes.Text;

                Obj.Salvar();

                // OK is set only after Obj.Salvar returns. A failure goes to Util.Erros instead
                // and leaves the form open with its DialogResult unchanged.
                this.DialogResult = DialogResult.OK;

                this.Close();
            }
            catch (Exception er)
            {
                Util.Erros.Processar_Erro(er);
            }
            finally
            {
                if ((cone != null) && (cone.Estado_Conexao == System.Data.ConnectionState.Open))
                {
                    cone.Fechar();
                }
            }
        }
        #endregion
    }
}
