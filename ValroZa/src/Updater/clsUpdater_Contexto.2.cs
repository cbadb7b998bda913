using System;
using BriveVan.Componentes.SQL_Editor;
using BriveVan.Global;

namespace ValroZa.Updater;

/// <summary>
///     Tudo a respeito do banco de um cliente: para mandar no SQL e para mostrar na tela.
///     Lido uma vez e passado adiante para checagem, plano e execução não precisarem consultar tudo de novo.
/// </summary>
internal class clsUpdater_Contexto {
    private const int cntCompat_Minimo = 140;

    public bool Conectado { get; set; }
    public string Servidor_Informado { get; set; } = string.Empty;

    /// <summary>
    ///     @@SERVERNAME - o nome real da instância, que pode diferir do campo Servidor do cadastro.
    /// </summary>
    public string SQL_Servername { get; set; } = string.Empty;

    /// <summary>
    ///     Nome da máquina do SQL Server, para identificar de qual notebook é a base aberta na estação.
    /// </summary>
    public string SQL_Maquina { get; set; } = string.Empty;

    public string Banco { get; set; } = string.Empty;

    /// <summary>
    ///     Última versão publicada no repositório genérico, independente de a base já estar atualizada.
    /// </summary>
    public int Versao_Disponivel { get; set; }

    public int Versao_Repositorio_Disponivel { get; set; }

    /// <summary>
    ///     Null = base ainda nunca atualizada.
    /// </summary>
    public int? Versao_Atual { get; set; }

    public DateTime? Versao_Atual_Data { get; set; }

    public DateTime? Ultimo_Restore { get; set; }

    public bool Restore_Lido { get; set; }

    public int Compat_Atual { get; set; }
    public int Compat_Maximo { get; set; }

    /// <summary>
    /// Empty when the maximum is unknown (zero or less) or already at least 140; only a known
    /// maximum below 140 produces the warning.
    /// </summary>
    public string Aviso_Compat_Baixa {
        get {
            if (Compat_Maximo <= 0 || Compat_Maximo >= cntCompat_Minimo) return string.Empty;
            return "O SQL Server da base " + Banco + " aceita no máximo a compatibilidade " +
                   SQLRestore.Descrever_Compat(Compat_Maximo) + ", abaixo do mínimo do ATMOS, " +
                   SQLRestore.Descrever_Compat(cntCompat_Minimo) +
                   ". Partes da atualização podem falhar (pacotes e procedures que usam recursos do SQL Server 2017 em diante)." +
                   " O SQL Server do cliente precisa ser atualizado.";
        }
    }

    public string SQL_Versao { get; set; } = string.Empty;
    public string SQL_Windows { get; set; } = string.Empty;
    public string SQL_Edicao { get; set; } = string.Empty;
    public string Licenca_ID { get; set; } = string.Empty;
    public int Contrato_ID { get; set; }
    public string Contrato_Numero { get; set; } = string.Empty;
    public clsDatabase Base { get; set; }
    public string Razao_Social { get; set; } = string.Empty;
    public string Endereco { get; set; } = string.Empty;
    public DateTime? Licenca_Validade { get; set; }
    public int Outras_Estacoes { get; set; }
    public eUpdater_Ambiente Ambiente { get; set; } = eUpdater_Ambiente.Nao_Identificado;
    public string Ambiente_Motivo { get; set; } = string.Empty;

    /// <summary>
    ///     Resposta do técnico para quando o sistema não consegue qualificar o ambiente.
    /// </summary>
    public bool Declarado_Producao { get; set; }

    public DateTime? Declarado_Em { get; set; }
    public string Declarado_Por { get; set; } = string.Empty;

    public string Ambiente_Descricao {
        get {
            switch (Ambiente) {
                case eUpdater_Ambiente.Copia_Estacao:
                    return "Cópia na estação";
                case eUpdater_Ambiente.Producao:
                    return "Produção";
                case eUpdater_Ambiente.Producao_Provavel:
                    return "Produção provável";
                case eUpdater_Ambiente.Declarado:
                    return Declarado_Producao ? "Produção (declarada)" : "Não é produção (declarado)";
                default:
                    return "Não identificado";
            }
        }
    }

    public char Classificacao_Registro(bool bProducao) {
        switch (Ambiente) {
            case eUpdater_Ambiente.Copia_Estacao:
                return 'E';
            case eUpdater_Ambiente.Producao:
                return 'I';
            case eUpdater_Ambiente.Declarado:
                // A declared environment gets D only when the production flag passed in agrees
                // with what the technician declared; a mismatch falls back to T.
                return bProducao == Declarado_Producao ? 'D' : 'T';
            case eUpdater_Ambiente.Producao_Provavel:
                return bProducao ? 'P' : 'T';
            default:
                return 'T';
        }
    }
}
