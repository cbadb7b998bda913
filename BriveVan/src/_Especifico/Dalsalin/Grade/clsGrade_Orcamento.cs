using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BriveVan.Negocios.Vendas.Orcamento;

namespace BriveVan._Especifico.Dalsalin.Grade
{
    /// <summary>
    /// Grade de opções do orçamento (específico Dalsalin): a janela em que o usuário monta a grade de
    /// produtos, com quantidade e unitário de cada um, o prazo de entrega e se os itens fora da grade
    /// saem. O resultado vai para Orcamento.Dalsalin_Aplicar_Grade.
    /// </summary>
    public class clsGrade_Orcamento
    {
        /// <summary>
        /// O que foi escolhido na grade.
        /// </summary>
        public class Escolha
        {
            public List<Orcamento.Dalsalin_Grade_Item> Escolhidos { get; set; } = new List<Orcamento.Dalsalin_Grade_Item>();
            /// <summary>Os produtos da grade, escolhidos ou não (quantidade zero).</summary>
            public ICollection<string> Produtos_Grade { get; set; } = new List<string>();
            public int Prazo_Entrega_Dias { get; set; }
            public bool Remover_Fora_Grade { get; set; }
        }

        /// <summary>
        /// Abre a grade com os itens atuais do orçamento e o prazo da primeira linha. Devolve false se
        /// o usuário desistir.
        /// </summary>
        public static bool Escolher(Orcamento orcamento, out Escolha escolha)
        {
            escolha = null;
            using (frmGrade oForm = new frmGrade(orcamento))
            {
                if (oForm.ShowDialog() != DialogResult.OK) return false;
                escolha = oForm.Resultado;
                return true;
            }
        }
    }
}
