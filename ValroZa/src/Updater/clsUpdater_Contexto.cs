using System;
using BriveVan.Componentes.SQL_Editor;
using BriveVan.Global;

namespace ValroZa.Updater
{
    /// <summary>
    /// Contexto de uma base antes de qualquer atualização: de onde ela veio, se a estação
    /// alcançou, qual a versão, o que está em execução. Montado pelo "Conferir".
    /// 
    /// Esta classe jamais grava nada.
    /// </summary>
    internal class clsUpdater_Contexto
    {
        #region Propriedades
        /// <summary>
        /// A base como veio da config da estação.
        /// </summary>
        public clsDatabase Base { get; set; }
        
        /// <summary>
        /// Se a conexão com a base abriu.
        /// </summary>
        public bool Conectado { get; set; }
        
        /// <summary>
        /// Fica null em base sem histórico de versões.
        /// </summary>
        public int? Versao_Atual { get; set; }
        
        public DateTime? Versao_Atual_Data { get; set; }
        #endregion

        #region Em execução
        public int Outras_Estacoes { get; set; }
        #endregion

        #region Compatibilidade
        public DateTime? Ultimo_Restore { get; set; }
        
        public bool Restore_Lido { get; set; }

        /// <summary>
        /// Nível de compatibilidade do banco como está na base. 0 = não foi lido.
        /// </summary>
        public int Compat_Atual { get; set; }

        /// <summary>
        /// Maior nível que o SQL Server da instância aceita. 0 = não foi lido.
        /// </summary>
        public int Compat_Maximo { get; set; }

        /// <summary>Aviso do Atualizar para 140+; vazio se a instância aceita.</summary>
        public string Aviso_Compat_Baixa
        {
            get
            {
                // Zero means the level was not read, so no warning is shown. 140 and above needs
                // none. Example: Compat_Maximo 130 gives the warning; 0 or 150 gives an empty
                // string.
                if (Compat_Maximo <= 0 || Compat_Maximo >= 140)
                {
                    return string.Empty;
                }

                // Banco is empty until it is filled, and the text is built with whatever it holds
                // at that time.
                return "O SQL Server da base " + Banco + " aceita no máximo a compatibilidade "
                    + SQLRestore.Descrever_Compat(Compat_Maximo) + ", abaixo do mínimo do ATMOS, "
                    + SQLRestore.Descrever_Compat(140) + ". Partes da "
                    + "atualização podem falhar (pacotes e procedures que usam recursos do SQL "
                    + "Server 2017 em diante). O SQL Server do cliente precisa ser atualizado.";
            }
        }
        #endregion

        #region Licença e repositório
        public DateTime? Licenca_Validade { get; set; }
        
        public int Contrato_ID { get; set; }
        
        /// <summary>
        /// Na conferência, o pacote mais novo disponível para o contrato.
        /// </summary>
        public int Versao_Disponivel { get; set; }
        
        public int Versao_Repositorio_Disponivel { get; set; }
        #endregion

        #region Ambiente
        public eUpdater_Ambiente Ambiente { get; set; }
        
        /// <summary>
        /// Só com Ambiente = Declarado.
        /// </summary>
        public bool Declarado_Producao { get; set; }
        
        public DateTime? Declarado_Em { get; set; }

        /// <summary>
        /// Defaults to an empty string so the screen and the record never receive null.
        /// </summary>
        public string Declarado_Por { get; set; } = string.Empty;

        public string Ambiente_Motivo { get; set; } = string.Empty;

        public string Ambiente_Descricao
        {
            get
            {
                switch (Ambiente)
                {
                    case eUpdater_Ambiente.Copia_Estacao:
                        return "Cópia na estação";

                    case eUpdater_Ambiente.Producao:
                        return "Produção";
                        
                    case eUpdater_Ambiente.Producao_Provavel:
                        return "Produção provável";
                        
                    case eUpdater_Ambiente.Declarado:
                        // Declarado_Producao is read only in this case. For every other Ambiente
                        // its value is ignored.
                        return Declarado_Producao ? "Produção (declarada)" : "Não é produção (declarado)";

                    default:
                        return "Não identificado";
                }
            }
        }

        /// <summary>
        /// Classificação do registro conforme o ambiente identificado e a decisão sobre ser
        /// produção: E é cópia na estação; I é produção identificada; P é produção provável
        /// confirmada; D é a decisão que bate com o declarado; T é a decisão do técnico nos
        /// demais casos.
        /// </summary>
        public char Classificacao_Registro(bool bProducao)
        {
            // The result depends on both Ambiente and bProducao. Declarado gives D when the
            // decision matches Declarado_Producao and T when it differs. Producao_Provavel gives P
            // only when production is confirmed, otherwise T. Nao_Identificado and any other value
            // give T.
            switch (Ambiente)
            {
                case eUpdater_Ambiente.Copia_Estacao:
                    return 'E';

                case eUpdater_Ambiente.Producao:
                    return 'I';

                case eUpdater_Ambiente.Declarado:
                    return bProducao != Declarado_Producao ? 'T' : 'D';

                case eUpdater_Ambiente.Producao_Provavel:
                    return bProducao ? 'P' : 'T';

                default:
                    return 'T';
            }
        }
        #endregion

        #region Texto do Conectar_Base
        /// <summary>
        /// These texts all default to empty, so they can be concatenated and shown before
        /// Conectar_Base fills them.
        /// </summary>
        public string Servidor_Informado { get; set; } = string.Empty;
        
        public string Banco { get; set; } = string.Empty;
        
        public string SQL_Servername { get; set; } = string.Empty;
        
        public string SQL_Maquina { get; set; } = string.Empty;
        
        public string SQL_Windows { get; set; } = string.Empty;
        
        public string SQL_Edicao { get; set; } = string.Empty;
        
        public string SQL_Versao { get; set; } = string.Empty;
        
        public string Licenca_ID { get; set; } = string.Empty;
        
        public string Contrato_Numero { get; set; } = string.Empty;
        
        public string Razao_Social { get; set; } = string.Empty;
        
        public string Endereco { get; set; } = string.Empty;
        #endregion
    }
}
