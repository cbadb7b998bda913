using System.Text;
using BriveVan.Global;
using Microsoft.Data.SqlClient;

namespace ValroZa.Updater
{
    /// <summary>
    /// Uma base da fila: o que se conferiu dela e o que uma atualização fez dela.
    /// Isto é estado do processo, só vale na janela.
    /// </summary>
    public class clsUpdater_Fila_Linha
    {
        #region Campos e propriedades
        internal System.Text.StringBuilder Log { get; } = new System.Text.StringBuilder();
        
        public string Contrato { get; internal set; } = string.Empty;
        
        public string Ambiente { get; internal set; } = string.Empty;
        
        public string Ambiente_Motivo { get; internal set; } = string.Empty;
        
        /// <summary>
        /// "Sim" ou "Não": a decisão do técnico na coluna "É Produção?".
        /// </summary>
        public string Producao_Declarada { get; set; } = string.Empty;
        
        public string Duracao { get; internal set; } = string.Empty;

        /// <summary>
        /// Por que a base não foi pronta/atualizada, numa frase. Vazio quando está tudo certo.
        /// </summary>
        internal string Problema { get; set; } = string.Empty;
        
        /// <summary>Aviso é o que não bloqueia, como o nível de compatibilidade baixo.</summary>
        internal string Aviso { get; set; } = string.Empty;

        internal clsUpdater_Fila_Linha(clsDatabase objBase)
        {
            Base = objBase;
            Nome = objBase.Nome;
            // Servidor and Banco go through Ler_Valor_Xml, while Nome is taken as is.
            Servidor = clsUpdater.Ler_Valor_Xml(objBase.Servidor);
            Banco = clsUpdater.Ler_Valor_Xml(objBase.BancoDados);
        }

        internal clsDatabase Base { get; }
        
        internal clsUpdater_Contexto Contexto { get; set; }

        public string Nome { get; }

        public string Servidor { get; }

        public string Banco { get; }
        
        internal eUpdater_Ambiente Ambiente_Tipo { get; set; }
        
        /// <summary>
        /// These are the types whose production value comes from the technician's answer.
        /// Pegar_Ambiente fixes Copia_Estacao and Producao regardless of Producao_Declarada.
        /// </summary>
        internal bool Producao_Respondivel => Ambiente_Tipo == eUpdater_Ambiente.Nao_Identificado || Ambiente_Tipo == eUpdater_Ambiente.Producao_Provavel || Ambiente_Tipo == eUpdater_Ambiente.Declarado;
        
        public int? Versao_Atual { get; internal set; }
        
        /// <summary>O pacote mais novo disponível para o contrato na conferência.</summary>
        public int? Versao_Disponivel { get; internal set; }
        
        public int? Pacotes { get; internal set; }
        public int? Itens { get; internal set; }
        public int? Versao_Depois { get; internal set; }
        public int? Execucao { get; internal set; }

        internal eUpdater_Fila_Situacao Situacao_Tipo { get; set; }

        /// <summary>Por que esta linha ficou de fora do plano (não impede incluir na fila).</summary>
        internal string Motivo_Fora(eUpdater_Operacao eOperacao, clsUpdater_Arquivo_Procedures objArquivo = null)
        {
            // The first matching reason wins, so the order matters. A concluded line is reported
            // before its situation is checked, and an empty return means the line can enter the
            // plan.
            if (Concluida)
            {
                return "já foi atualizada nesta janela. Para repetir, remova da fila e adicione de novo";
            }

            if (Situacao_Tipo == eUpdater_Fila_Situacao.Erro)
            {
                return "deu erro na última fila. Clique em Conferir antes de repetir";
            }

            if (Situacao_Tipo == eUpdater_Fila_Situacao.Nao_Conferida)
            {
                return "não foi conferida";
            }

            if (Situacao_Tipo == eUpdater_Fila_Situacao.Problema)
            {
                return Problema;
            }

            if (eOperacao == eUpdater_Operacao.Atualizar)
            {
                // Only Atualizar requires a version history. Other operations go on with
                // Versao_Atual null.
                if (!Versao_Atual.HasValue)
                {
                    return "sem histórico de atualização";
                }
            }
            
            // O script de desenvolvimento só entra em base que é cópia na estação.
            if (objArquivo != null && !string.IsNullOrEmpty(objArquivo.Motivo_Recusa(Ambiente_Tipo)))
            {
                return "o Stored_Procedures.sql de desenvolvimento só vale para cópia na estação";
            }

            // Only Nao_Identificado blocks a missing answer. Producao_Provavel and Declarado fall
            // through, and Pegar_Ambiente then records them as not production.
            if (Ambiente_Tipo == eUpdater_Ambiente.Nao_Identificado && string.IsNullOrEmpty(Producao_Declarada))
            {
                return "ambiente não identificado e sem a resposta na coluna \"É Produção?\"";
            }

            return string.Empty;
        }

        /// <summary>
        /// O que o relatório no banco vai guardar na coluna Producao e na Classificacao_Registro.
        /// Cópia na estação nunca é produção, produção identificada sempre é; nos demais casos
        /// vale a resposta do técnico. Sem contexto, a classificação é T.
        /// </summary>
        internal void Pegar_Ambiente(out bool bProducao, out char cClassificacao)
        {
            switch (Ambiente_Tipo)
            {
                case eUpdater_Ambiente.Copia_Estacao:
                    bProducao = false;
                    break;

                case eUpdater_Ambiente.Producao:
                    bProducao = true;
                    break;

                default:
                    // Only the exact text "Sim" counts as production. An empty answer or any other
                    // text records false.
                    bProducao = Producao_Declarada == "Sim";
                    break;
            }

            // Without Contexto (line never conferred), the classification is T whatever bProducao
            // is.
            cClassificacao = Contexto == null ? 'T' : Contexto.Classificacao_Registro(bProducao);
        }
        #endregion
        #region Propriedades cosméticas
        /// <summary>
        /// A situação na grade da tela, em uma só linha.
        /// </summary>
        public string Situacao
        {
            get
            {
                switch (Situacao_Tipo)
                {
                    case eUpdater_Fila_Situacao.Pronta:
                        // Aviso never changes the situation. It is only added to the text of a
                        // ready line.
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
        /// Já passou pela fila nesta janela.
        /// </summary>
        internal bool Concluida => Situacao_Tipo == eUpdater_Fila_Situacao.OK || Situacao_Tipo == eUpdater_Fila_Situacao.Ressalvas;
        #endregion
    }
}
