/*
 * Plain data holders for a production posting timeline, with no logic beyond one computed total. A
 * posting carries its time totals, its start and end, the segments that make up its span and a
 * list of problem texts. Each segment holds its own bounds, minutes and flags. A task row points
 * to a posting and to a parent task by string ids.
 */
using System;
using System.Collections.Generic;

namespace BriveVan.Producao.Manutencao_OP
{
    public class Apontamento_Linha_Tempo
    {
        public string ID { get; set; }
        public string Oper { get; set; }
        public string Atividade { get; set; }
        public string Operador { get; set; }
        public string Equipamento { get; set; }
        public string Programacao { get; set; }
        public decimal Quantidade { get; set; }
        public DateTime Data_Apontamento { get; set; }

        public decimal Tempo_Padrao { get; set; }
        public decimal Tempo_Producao { get; set; }
        public decimal Tempo_Setup { get; set; }
        public decimal Tempo_Nao_Produtivo { get; set; }

        /// <summary>
        /// Sums production, setup and non-productive time and leaves out standard time; for example
        /// 30 + 10 + 5 gives 45.
        /// </summary>
        public decimal Minutos_Apontados
        {
            get { return Tempo_Producao + Tempo_Setup + Tempo_Nao_Produtivo; }
        }

        public bool Setup { get; set; }
        public bool Retrabalho { get; set; }

        public DateTime Inicio { get; set; }
        public DateTime Fim { get; set; }
        /// <summary>
        /// Starts as an empty list, so callers can add segments without a null check unless they
        /// assign null themselves.
        /// </summary>
        public List<Trecho_Linha_Tempo> Trechos { get; set; } = new List<Trecho_Linha_Tempo>();

        public List<string> Problemas { get; set; } = new List<string>();
    }

    public class Trecho_Linha_Tempo
    {
        public DateTime Inicio { get; set; }
        /// <summary>
        /// Nullable, so a segment can have no recorded end.
        /// </summary>
        public DateTime? Fim { get; set; }
        public int Minutos { get; set; }

        public bool Setup { get; set; }
        public bool Retrabalho { get; set; }
        public string Interrupcao { get; set; }

        public DateTime Inicio_Barra { get; set; }
        public DateTime Fim_Barra { get; set; }

        public string Problema { get; set; }
    }

    public class Tarefa_Apontamento
    {
        public string ID { get; set; }
        public string Pai_ID { get; set; }
        public string Apontamento_ID { get; set; }
        public string Texto { get; set; }

        public DateTime Inicio { get; set; }
        public DateTime Fim { get; set; }
        /// <summary>
        /// Nullable, so real and standard minutes can each be absent.
        /// </summary>
        public decimal? Minutos_Real { get; set; }
        public decimal? Minutos_Padrao { get; set; }

        public DateTime? Base_Inicio { get; set; }
        public DateTime? Base_Fim { get; set; }

        public bool Setup { get; set; }
        public bool Retrabalho { get; set; }
        public bool Problema { get; set; }
    }
}
