/*
 * Holds the cycles and structure lines from a recursion check and turns them into a message for
 * the user. Existe_Recursividade depends only on Ciclos, so a result that has lines but no cycles
 * reports no recursion and yields an empty message.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace BriveVan.Negocios.Producao.Estrutura
{
    /// <summary>
    /// Resultado da detecção de recursividade na estrutura Pai (<c>prmo</c>) / Filho (<c>prmi</c>).
    /// </summary>
    public class Estrutura_Recursividade_Resultado
    {
        public bool Existe_Recursividade { get { return this.Ciclos.Count > 0; } }

        /// <summary>
        /// Ciclos detectados.
        /// </summary>
        public List<Estrutura_Recursividade_Ciclo> Ciclos { get; set; } = new List<Estrutura_Recursividade_Ciclo>();

        /// <summary>
        /// Linhas da estrutura (prmo + prmi) envolvidas nos ciclos encontrados.
        /// </summary>
        public List<Estrutura_Recursividade_Item> Itens { get; set; } = new List<Estrutura_Recursividade_Item>();

        /// <summary>
        /// Texto consolidado para exibição ao usuário.
        /// </summary>
        public string Mensagem
        {
            get
            {
                if (!this.Existe_Recursividade)
                {
                    return String.Empty;
                }

                StringBuilder objBuilder = new StringBuilder();
                // The count in the header is the number of cycles, not the number of structure
                // lines in Itens.
                objBuilder.AppendLine(String.Format("Foi encontrada recursividade em {0} ficha(s) técnica(s): um produto é componente de si mesmo, direta ou indiretamente.", this.Ciclos.Count));
                objBuilder.AppendLine();
                objBuilder.AppendLine("Enquanto isso existir a árvore de materiais não pode ser percorrida, porque a descida nunca termina. Corrija os itens abaixo na ficha técnica antes de repetir o processamento.");
                objBuilder.AppendLine();

                int iLinhas = 0;
                foreach (Estrutura_Recursividade_Ciclo objCiclo in this.Ciclos)
                {
                    // At most ten trails are listed; with 13 cycles the loop writes ten lines,
                    // then "... e mais 3 ocorrência(s)." and stops.
                    if (iLinhas >= 10)
                    {
                        objBuilder.AppendLine(String.Format("... e mais {0} ocorrência(s).", this.Ciclos.Count - iLinhas));
                        break;
                    }
                    // Each line shows the trail exactly as the database returned it.
                    objBuilder.AppendLine(String.Format("- {0}", objCiclo.Trilha));
                    iLinhas += 1;
                }

                return objBuilder.ToString();
            }
        }
    }
}
