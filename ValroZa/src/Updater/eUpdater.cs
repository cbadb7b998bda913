namespace ValroZa.Updater
{
    // Missing from the first commit (written from their callers in Updater/ and Release/): the
    // updater's enums.

    /// <summary>Kind of an updater log line (uscUpdater_Log colours OK, AVISO and ERRO).</summary>
    public enum eUpdater_Log_Tipo { Andamento, OK, Aviso, Erro, Sucesso }

    /// <summary>What Aplicar runs on a base: everything, only the procedures or only the menus.</summary>
    public enum eUpdater_Operacao { Completa, So_Procedures, So_Menus, Pacote, Atualizar }

    /// <summary>Where an updater package goes (uscUpdater_Pacotes' Destino: 1 = Repositorio).</summary>
    public enum eUpdater_Alvo { Banco, Repositorio }

    /// <summary>What the queue knows of a base's environment.</summary>
    public enum eUpdater_Ambiente { Nao_Identificado, Declarado, Producao_Provavel, Producao, Copia_Estacao }

    /// <summary>State of a package in a base's plan.</summary>
    public enum eUpdater_Plano_Situacao { Executa, Pula_Especifico_Outro_Contrato, Pula_Contrato_Ignorado, Pacote_Sem_Itens, Parado_Nao_Publicado, Fila_Parada, Fila_Seguinte }

    /// <summary>State of a base in the update queue.</summary>
    public enum eUpdater_Fila_Situacao { Nao_Conferida, Pronta, Problema, Atualizando, OK, Ressalvas, Erro, Nao_Executada }
}
