// Written from its caller (uscProjeto_Cronograma_Gantt): no part holds these two classes. An action of a project's
// schedule as the Gantt shows it (the tree list's row: its place in the hierarchy, its bar, its real dates, its
// baseline and constraint), and a dependency between two actions. Both keep a copy of what was loaded, so that the
// screen saves only what changed: Campos_Iguais compares the fields the save procedure writes, Igual adds the place
// in the hierarchy.
using System;
using DevExpress.XtraGantt;

namespace BriveVan.Projetos.Manutencao_Projetos
{
    public class Acao_Gantt
    {
        public string ID { get; set; }
        public string Pai_ID { get; set; }
        public string Pai_Gravado { get; set; }
        public int Ordem { get; set; }
        public int Ordem_Gravada { get; set; }
        public string Numero { get; set; }
        public string Acao { get; set; }
        public string Observacoes { get; set; }
        public DateTime Inicio { get; set; }
        public DateTime Fim { get; set; }
        public DateTime? Real_Inicio { get; set; }
        public DateTime? Real_Fim { get; set; }
        public DateTime? Previsto_Inicio_Gravado { get; set; }
        public DateTime? Previsto_Fim_Gravado { get; set; }
        public DateTime? Base_Inicio { get; set; }
        public DateTime? Base_Fim { get; set; }
        public double Progresso { get; set; }
        public bool Marco { get; set; }
        public bool Linha_Tempo { get; set; }
        public int Restricao_Tipo { get; set; }
        public DateTime? Restricao_Data { get; set; }
        public string Predecessoras { get; set; }
        public string Situacao { get; set; }
        public double? Desvio { get; set; }

        public Acao_Gantt Copiar()
        {
            return (Acao_Gantt)MemberwiseClone();
        }

        /// <summary>The fields the save procedure writes (the bar, real dates, baseline, constraint, texts, progress).</summary>
        public bool Campos_Iguais(Acao_Gantt outra)
        {
            return outra != null
                && Acao == outra.Acao
                && (Observacoes ?? string.Empty) == (outra.Observacoes ?? string.Empty)
                && Inicio == outra.Inicio
                && Fim == outra.Fim
                && Real_Inicio == outra.Real_Inicio
                && Real_Fim == outra.Real_Fim
                && Base_Inicio == outra.Base_Inicio
                && Base_Fim == outra.Base_Fim
                && Progresso == outra.Progresso
                && Marco == outra.Marco
                && Linha_Tempo == outra.Linha_Tempo
                && Restricao_Tipo == outra.Restricao_Tipo
                && Restricao_Data == outra.Restricao_Data;
        }

        /// <summary>The fields and the place in the hierarchy (parent and order among siblings).</summary>
        public bool Igual(Acao_Gantt outra)
        {
            return Campos_Iguais(outra) && Pai_ID == outra.Pai_ID && Ordem == outra.Ordem;
        }
    }

    public class Dependencia_Gantt
    {
        public string Predecessora_ID { get; set; }
        public string Sucessora_ID { get; set; }
        public DependencyType Tipo { get; set; }
        public TimeSpan Atraso { get; set; }

        /// <summary>A pair of actions has at most one dependency, so the pair is its key.</summary>
        public string Chave => Predecessora_ID + "|" + Sucessora_ID;

        public Dependencia_Gantt Copiar()
        {
            return (Dependencia_Gantt)MemberwiseClone();
        }

        public bool Igual(Dependencia_Gantt outra)
        {
            return outra != null && Chave == outra.Chave && Tipo == outra.Tipo && Atraso == outra.Atraso;
        }
    }
}
