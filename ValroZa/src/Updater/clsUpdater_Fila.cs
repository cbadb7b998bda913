using System;
using System.Collections.Generic;
using System.Text;
using BriveVan.Componentes.SQL_Editor;
using BriveVan.Global;

namespace ValroZa.Updater;

/// <summary>
///     Uma base da fila do atualizador: o cadastro do cliente, o que a conferência descobriu a respeito do banco e o que a
///     execução dela produziu.
/// </summary>
public class clsUpdater_Fila_Linha {
    internal clsUpdater_Contexto Contexto { get; set; } = null;

    /// <summary>
    ///     O log completo desta base. A grade só mostra uma parte, para não fazer scroll horizontal.
    /// </summary>
    internal StringBuilder Log { get; } = new StringBuilder();

    public string Contrato { get; internal set; } = string.Empty;
    public string Ambiente { get; internal set; } = string.Empty;
    internal eUpdater_Ambiente Ambiente_Tipo { get; set; } = eUpdater_Ambiente.Nao_Identificado;
    public string Ambiente_Motivo { get; internal set; } = string.Empty;

    /// <summary>
    ///     Vazio, Sim ou Não - o que o técnico respondeu, na mão, para um ambiente de produção dúbio.
    /// </summary>
    public string Producao_Declarada { get; set; } = string.Empty;

    public string Duracao { get; internal set; } = string.Empty;
    internal eUpdater_Fila_Situacao Situacao_Tipo { get; set; } = eUpdater_Fila_Situacao.Nao_Conferida;
    internal string Problema { get; set; } = string.Empty;
    internal string Aviso { get; set; } = string.Empty;

    /// <summary>
    /// Server and database are read through Ler_Valor_Xml once here, so the grid shows the values
    /// resolved at queue time.
    /// </summary>
    internal clsUpdater_Fila_Linha(clsDatabase objBase) {
        Base = objBase;
        Nome = objBase.Nome;
        Servidor = clsUpdater.Ler_Valor_Xml(objBase.Servidor);
        Banco = clsUpdater.Ler_Valor_Xml(objBase.BancoDados);
    }

    internal clsDatabase Base { get; }

    /// <summary>
    ///     A coluna "Estação" da grade, que o técnico usa para reconhecer a base.
    /// </summary>
    public string Nome { get; }

    public string Servidor { get; }
    public string Banco { get; }

    /// <summary>
    ///     Só faz sentido perguntar quando a qualificação automática não decidiu, ou quando o técnico já respondeu.
    /// </summary>
    internal bool Producao_Respondivel {
        // Station copy and identified production are decided automatically, so the production
        // question is only open for the other three states.
        get => Ambiente_Tipo == eUpdater_Ambiente.Nao_Identificado || Ambiente_Tipo == eUpdater_Ambiente.Producao_Provavel ||
               Ambiente_Tipo == eUpdater_Ambiente.Declarado;
    }

    public string Situacao {
        get {
            switch (Situacao_Tipo) {
                case eUpdater_Fila_Situacao.Pronta:
                    return string.IsNullOrEmpty(Aviso) ? "PRONTA" : "PRONTA - ATENÇÃO: " + Aviso;
                case eUpdater_Fila_Situacao.Problema:
                    return "PROBLEMA - " + Problema;
                case eUpdater_Fila_Situacao.Atualizando:
                    return "ATUALIZANDO...";
                case eUpdater_Fila_Situacao.OK:
                    return "OK";
                case eUpdater_Fila_Situacao.Ressalvas:
                    return "OK COM RESSALVAS";
                case eUpdater_Fila_Situacao.Erro:
                    return "ERRO";
                case eUpdater_Fila_Situacao.Nao_Executada:
                    return "NÃO EXECUTADA";
                default:
                    return "NÃO CONFERIDA";
            }
        }
    }

    /// <summary>
    ///     Atualizada nesta janela - a execução tem que bater de frente com isto, para uma base concluída não ser repetida
    ///     se o técnico voltar à página de conferência e clicar em Conferir de novo.
    /// </summary>
    internal bool Concluida {
        // Only OK and Ressalvas count as done; Erro is excluded so a failed database can go back
        // into the queue after a new check.
        get => Situacao_Tipo == eUpdater_Fila_Situacao.OK || Situacao_Tipo == eUpdater_Fila_Situacao.Ressalvas;
    }

    public System.Nullable<int> Versao_Atual { get; internal set; }
    public System.Nullable<int> Versao_Disponivel { get; internal set; }
    public System.Nullable<int> Pacotes { get; internal set; }
    public System.Nullable<int> Itens { get; internal set; }
    public System.Nullable<int> Versao_Depois { get; internal set; }
    public System.Nullable<int> Execucao { get; internal set; }

    /// <summary>
    ///     O motivo de uma base não poder entrar na fila - vazio se pode.
    /// </summary>
    internal string Motivo_Fora(eUpdater_Operacao eOperacao, clsUpdater_Arquivo_Procedures objArquivo = null) {
        // The order of these checks decides which reason the technician sees; a finished or failed
        // database is reported before any environment question.
        if (Concluida)
            return "já foi atualizada nesta janela. Para repetir, remova da fila e adicione de novo";
        if (Situacao_Tipo == eUpdater_Fila_Situacao.Erro)
            return "deu erro na última fila. Clique em Conferir antes de repetir";
        if (Situacao_Tipo == eUpdater_Fila_Situacao.Nao_Conferida)
            return "não foi conferida";
        if (Situacao_Tipo == eUpdater_Fila_Situacao.Problema)
            return Problema;
        // Package updates need an existing version history; a database with a null current version
        // can still take a procedures file.
        if (eOperacao == eUpdater_Operacao.Pacote && !Versao_Atual.HasValue)
            return "sem histórico de atualização";
        // The development script is refused for anything but a station copy, checked before the
        // environment question so that reason wins.
        if (objArquivo != null && !string.IsNullOrEmpty(objArquivo.Motivo_Recusa(Ambiente_Tipo)))
            return "o Stored_Procedures.sql de desenvolvimento só vale para cópia na estação";
        // An unidentified environment is only accepted once the technician has filled in the
        // production column.
        if (Ambiente_Tipo == eUpdater_Ambiente.Nao_Identificado && string.IsNullOrEmpty(Producao_Declarada))
            return "ambiente não identificado e sem a resposta na coluna \"É Produção?\"";
        return string.Empty;
    }

    /// <summary>
    ///     Produção e a classificação de execução de cada linha, do jeito que entram no plano e no histórico de restore -
    ///     cada caminho que monta isso precisa chamar aqui, para não divergir do histórico.
    /// </summary>
    internal void Pegar_Ambiente(out bool bProducao, out char cClassificacao) {
        // Station copy and production are fixed; every other state uses the technician's answer,
        // and an empty or "Não" answer means not production.
        switch (Ambiente_Tipo) {
            case eUpdater_Ambiente.Copia_Estacao:
                bProducao = false;
                break;
            case eUpdater_Ambiente.Producao:
                bProducao = true;
                break;
            default:
                bProducao = Producao_Declarada == "Sim";
                break;
        }

        // Without a context the classification is always T, matching what Classificacao_Registro
        // gives an unidentified environment.
        cClassificacao = Contexto != null ? Contexto.Classificacao_Registro(bProducao) : 'T';
    }
}

internal class clsUpdater_Plano {
    public bool Montado { get; set; }

    public List<clsUpdater_Plano_Linha> Linhas { get; } = new List<clsUpdater_Plano_Linha>();

    /// <summary>
    ///     Do banco do cliente: null quando ele nunca foi atualizado.
    /// </summary>
    public System.Nullable<int> Versao_Banco { get; set; }

    /// <summary>
    ///     Por Repositorio_ID: versão destino de cada pacote.
    /// </summary>
    public Dictionary<string, int> Versoes_Repositorio { get; } = new Dictionary<string, int>();
}

/// <summary>
///     Uma linha daquilo que vai ser aplicado.
/// </summary>
public class clsUpdater_Plano_Linha {
    public eUpdater_Alvo Alvo_Tipo { get; set; }

    public string Alvo { get; set; } = string.Empty;

    public string Repositorio_ID { get; set; } = string.Empty;
    public int Pacote { get; set; }
    public DateTime? Pacote_Data { get; set; }
    public string Pacote_Observacoes { get; set; } = string.Empty;
    public System.Nullable<int> Item { get; set; }
    public System.Nullable<int> Ordem { get; set; }
    public bool Ignora_Erro { get; set; }
    public string Procedure { get; set; } = string.Empty;

    public eUpdater_Plano_Situacao Situacao_Tipo { get; set; }

    public string Situacao {
        get {
            switch (Situacao_Tipo) {
                case eUpdater_Plano_Situacao.Executa:
                    return "EXECUTA";
                case eUpdater_Plano_Situacao.Pula_Especifico_Outro_Contrato:
                    return "PULA - DE OUTRO CONTRATO";
                case eUpdater_Plano_Situacao.Pula_Contrato_Ignorado:
                    return "PULA - CONTRATO IGNORADO";
                case eUpdater_Plano_Situacao.Pacote_Sem_Itens:
                    return "SÓ REGISTRA - SEM ITENS";
                case eUpdater_Plano_Situacao.Parado_Nao_Publicado:
                    return "PARA - NÃO PUBLICADO";
                default:
                    return "NÃO APLICA - FILA PARADA";
            }
        }
    }

    public string Resumo { get; set; } = string.Empty;

    /// <summary>
    ///     O que vai acontecer, na linguagem que o técnico lê.
    /// </summary>
    public string Acao {
        get {
            // A line with a procedure name always shows the recreate text; Resumo only shows for
            // lines without one.
            if (!string.IsNullOrEmpty(Procedure)) return "Recria a procedure " + Procedure;
            return Resumo;
        }
    }
}
