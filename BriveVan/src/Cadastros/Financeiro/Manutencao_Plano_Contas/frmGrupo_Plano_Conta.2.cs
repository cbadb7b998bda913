/*
 * Edits one cash-flow account group: its name, classification, nature (ingresso or desembolso),
 * notes, inactive flag and the parent group it sits under. To edit, the caller sets ID and calls
 * Carregar; for a new group, it calls Novo with the parent and a nature. Salvar is bound to the
 * form's save button. It validates, loads the existing record or attaches the stored parent,
 * copies the fields back, saves, and closes with DialogResult.OK. Each method opens its own
 * connection from Util.Logon.String_Conexao and closes it in its finally block. The only state
 * carried from Novo to Salvar is grupo_pai.
 */
using System;
using CALTARIX.Extensions;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using Util;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Plano_Contas;

public partial class frmGrupo_Plano_Conta : XtraForm
{
    /// <summary>
    /// Identificação do Objeto de Edição
    /// </summary>
    public string? ID { get; set; } = string.Empty;

    /// <summary>
    /// Set only by Novo; Salvar uses it only when ID is empty, so on edits the parent comes from
    /// the loaded record instead.
    /// </summary>
    Objetos.clsGrupo_Conta_Fluxo_Caixa? grupo_pai = null;

    public frmGrupo_Plano_Conta()
    {
        InitializeComponent();

        Inicializar_Componentes();

        // Focusing waits for Shown because the controls are not yet visible while the constructor
        // runs.
        this.Shown += (s, e) => textEdit_Descricao.Focus();
    }

    private void Inicializar_Componentes()
    {
        // Configura o Form
        //
        this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar_Cancelar, Salvar, false);

        textEdit_Codigo.ReadOnly = true;
        textEdit_Codigo.TabStop = false;

        // The name is always required; the nature radio group is added to validation only when the
        // user has to choose it.
        caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Descricao);
    }

    /// <summary>
    /// Preenche o formulário para um novo cadastro
    /// </summary>
    public void Novo(Objetos.clsGrupo_Conta_Fluxo_Caixa? grupo_pai, Objetos.clsGrupo_Conta_Fluxo_Caixa.eNatureza natureza)
    {
        this.grupo_pai = grupo_pai;

        // A known nature fixes the radio value and locks it, so Ingresso gives "INGRESSO"
        // read-only. Any other value leaves it empty and required, and validation runs once at
        // once.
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

        CALTARIX.ConexaoSqlClient? conexao = null;

        try
        {
            conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            if (this.grupo_pai is null)
                textEdit_Nivel_Superior.Text = "<NÃO POSSUI>";
            else
            {
                // The parent borrows this connection only to load, and the finally block detaches
                // it so it holds no reference to a connection closed here.
                this.grupo_pai.Conexao = conexao;
                this.grupo_pai.Carregar();

                if (!this.grupo_pai.Classificacao.IsNullOrWhiteSpace())
                    textEdit_Nivel_Superior.Text = this.grupo_pai.Classificacao + " - " + this.grupo_pai.Nome;
                else
                    textEdit_Nivel_Superior.Text = this.grupo_pai.Nome;

                // The new group's classification starts from the parent's, and the user can extend
                // it.
                textEdit_Classificacao.Text = this.grupo_pai.Classificacao;
            }
        }
        catch (Exception ex)
        {
            caltarixErro caltarix_erro = new();
            caltarix_erro.CALTARIX_Processar_Erro(ex, this);
        }
        finally
        {
            if (conexao is not null && conexao.Estado_Conexao == System.Data.ConnectionState.Open)
                conexao.Fechar();

            if (this.grupo_pai is not null)
                this.grupo_pai.Conexao = null;
        }
    }

    /// <summary>
    /// Carrega o cadastro de Grupo de Conta
    /// </summary>
    public void Carregar()
    {
        // ID must be set before calling, since the record is loaded by it.
        CALTARIX.ConexaoSqlClient? conexao = null;

        try
        {
            conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            Objetos.clsGrupo_Conta_Fluxo_Caixa grupo = new(Sessao.Sessao_Atual, conexao);
            grupo.ID = ID;
            grupo.Carregar();

            checkEdit_Inativo.Checked = grupo.Inativo;
            textEdit_Codigo.Text = grupo.Codigo;
            textEdit_Descricao.Text = grupo.Nome;
            textEdit_Classificacao.Text = grupo.Classificacao;

            // Existing records keep their nature locked unless the stored nature matches neither
            // option; then the user must pick one.
            radioGroup_Natureza.ReadOnly = true;

            if (grupo.Natureza == Objetos.clsGrupo_Conta_Fluxo_Caixa.eNatureza.Ingresso)
                radioGroup_Natureza.EditValue = "INGRESSO";
            else if (grupo.Natureza == Objetos.clsGrupo_Conta_Fluxo_Caixa.eNatureza.Desembolso)
                radioGroup_Natureza.EditValue = "DESEMBOLSO";
            else
            {
                radioGroup_Natureza.EditValue = null;
                radioGroup_Natureza.ReadOnly = false;
                caltarixValidacao.CALTARIX_Adicionar_Controle(radioGroup_Natureza);
            }

            memoEdit_Observacoes.Text = grupo.Observacoes;

            if (grupo.Grupo_Conta_Fluxo_Caixa_Pai_ID.IsNullOrWhiteSpace())
                textEdit_Nivel_Superior.Text = "<NÃO POSSUI>";
            else
            {
                // With parent classification "1.2" and name "Receitas", the field shows "1.2 -
                // Receitas"; with no classification, only the name.
                if (!grupo.Grupo_Conta_Fluxo_Caixa_Pai.Classificacao.IsNullOrWhiteSpace())
                    textEdit_Nivel_Superior.Text = grupo.Grupo_Conta_Fluxo_Caixa_Pai.Classificacao + " - " + grupo.Grupo_Conta_Fluxo_Caixa_Pai.Nome;
                else
                    textEdit_Nivel_Superior.Text = grupo.Grupo_Conta_Fluxo_Caixa_Pai.Nome;
            }

            // Checks the loaded values at once, so required fields left empty are visible as soon
            // as the form opens.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }
        catch (Exception ex)
        {
            caltarixErro caltarix_erro = new();
            caltarix_erro.CALTARIX_Processar_Erro(ex, this);
        }
        finally
        {
            if (conexao is not null && conexao.Estado_Conexao == System.Data.ConnectionState.Open)
                conexao.Fechar();
        }
    }

    private void Salvar()
    {
        // Nothing reaches the database while a registered control fails validation.
        if (!caltarixValidacao.CALTARIX_Executar_Validacao(false))
            return;

        CALTARIX.ConexaoSqlClient? conexao = null;

        try
        {
            conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            Objetos.clsGrupo_Conta_Fluxo_Caixa grupo = new(Sessao.Sessao_Atual, conexao);

            // A non-empty ID means an edit, so the stored record is reloaded first and fields not
            // on this form keep their saved values.
            if (!ID.IsNullOrWhiteSpace())
            {
                grupo.ID = ID;
                grupo.Carregar();
            }
            else
            {
                grupo.Grupo_Conta_Fluxo_Caixa_Pai = this.grupo_pai;
            }

            grupo.Inativo = checkEdit_Inativo.Checked;
            grupo.Nome = textEdit_Descricao.Text;
            grupo.Classificacao = textEdit_Classificacao.Text;

            // If the radio value is neither string, Natureza keeps its loaded or default value.
            if (radioGroup_Natureza.EditValue.ToString() == "INGRESSO")
                grupo.Natureza = Objetos.clsGrupo_Conta_Fluxo_Caixa.eNatureza.Ingresso;
            else if (radioGroup_Natureza.EditValue.ToString() == "DESEMBOLSO")
                grupo.Natureza = Objetos.clsGrupo_Conta_Fluxo_Caixa.eNatureza.Desembolso;

            grupo.Observacoes = memoEdit_Observacoes.Text;

            grupo.Salvar();

            // Reached only when Salvar did not throw, so the caller sees OK only after a
            // successful save.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        catch (Exception ex)
        {
            Erros.Processar_Erro(ex, null);
        }
        finally
        {
            // Closes only a connection that is still open, whether the save succeeded or failed.
            if (conexao is not null && conexao.Estado_Conexao == System.Data.ConnectionState.Open)
                conexao.Fechar();
        }
    }
}
