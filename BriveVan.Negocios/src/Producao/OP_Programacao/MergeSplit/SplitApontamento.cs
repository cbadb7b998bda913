/*
 * Wraps one clsApontamento. Date, operator, activity and equipment are read live from the original
 * on each access. Quantity and the four times are independent values that callers fill, copied or
 * scaled.
 */
using System;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Producao.OP_Programacao.MergeSplit
{
    /// <summary>
    /// Classe utilitária que simplifica a manipulação dos apontamentos do Split.
    /// </summary>
    public class SplitApontamento
    {
        public clsApontamento Apontamento_Original { get; private set; }

        public DateTime Data_Apontamento { get { return Apontamento_Original.Data_Apotamento; } }

        public string Operador { get { return Apontamento_Original.Operador.Apelido; } }

        public string Atividade { get { return Apontamento_Original.Operacao_Fabril.Nome; } }

        public string Equipamento { get { return Apontamento_Original.Equipamento.Nome; } }

        /// <summary>
        /// These start at zero until a caller sets them, and changing them never touches the
        /// original entry.
        /// </summary>
        public decimal Quantidade { get; set; }
        public decimal Tempo_Retrabalho { get; set; }
        public decimal Tempo_Producao { get; set; }
        public decimal Tempo_Setup { get; set; }
        public decimal Tempo_Nao_Produtivo { get; set; }

        public SplitApontamento(clsApontamento apontamento_original)
        {
            Apontamento_Original = apontamento_original;

            BriveVan.Objetos.ClasseBase r = Apontamento_Original.Produto;

        }
    }
}
