/*
 * Holds an update plan as plain data: clsUpdater_Plano gathers the lines, a Montado flag,
 * repository versions keyed by string and an optional database version, and each
 * clsUpdater_Plano_Linha turns its enum situation and procedure name into the text shown. Nothing
 * here builds or runs the plan; callers fill every property.
 */
using System;
using System.Collections.Generic;

namespace ValroZa.Updater
{
    internal class clsUpdater_Plano
    {
        #region Campos e propriedades
        public bool Montado { get; set; }

        /// <summary>
        /// The list is created with the plan and has no setter, so callers add and clear lines on
        /// this same instance.
        /// </summary>
        public List<clsUpdater_Plano_Linha> Linhas { get; } = new List<clsUpdater_Plano_Linha>();

        /// <summary>
        /// Like Linhas, created empty once and never replaced; callers fill the keys and values.
        /// </summary>
        public Dictionary<string, int> Versoes_Repositorio { get; } = new Dictionary<string, int>();

        public int? Versao_Banco { get; set; }
        #endregion
    }

    /// <summary>
    /// Uma linha do plano.
    /// </summary>
    public class clsUpdater_Plano_Linha
    {
        #region Campos e propriedades
        public eUpdater_Alvo Alvo_Tipo { get; set; }

        public int Pacote { get; set; }

        public DateTime? Pacote_Data { get; set; }

        public int? Item { get; set; }

        public int? Ordem { get; set; }

        public bool Ignora_Erro { get; set; }

        public eUpdater_Plano_Situacao Situacao_Tipo { get; set; }

        public string Situacao
        {
            get
            {
                // Every Situacao_Tipo without a case of its own falls to the default and shows as
                // NÃO APLICA - FILA PARADA.
                switch (Situacao_Tipo)
                {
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
        
        /// <summary>Item com procedure: recria a procedure citada; os demais, o Resumo.</summary>
        public string Acao
        {
            get
            {
                // Procedure starts empty, so lines without one show Resumo; with Procedure = "X"
                // the text is "Recria a procedure X".
                return string.IsNullOrEmpty(Procedure) ? Resumo : "Recria a procedure " + Procedure;
            }
        }

        public string Alvo { get; set; } = string.Empty;

        public string Repositorio_ID { get; set; } = string.Empty;

        public string Pacote_Observacoes { get; set; } = string.Empty;

        public string Procedure { get; set; } = string.Empty;

        public string Resumo { get; set; } = string.Empty;
        #endregion
    }
}
