/*
 * Holds the plan for an emergency update script and turns it into a Portuguese text summary for
 * the user. The plan carries contract and license data, the packages to apply with their batches
 * of script text, warnings, and DataTables of modules, schemas, menus and directives. Each plan
 * owns its list of packages, and each package owns its list of batches. Resumo only reads this
 * state. It reports the package range from the first and last list entries, so that range is only
 * meaningful if the list is in ID order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace ValroZa.Updater
{
    internal class clsUpdater_Emergencial_Plano
    {
        public bool Montado { get; set; } = false;
        public string Contrato_Numero { get; set; } = string.Empty;
        public string Cliente { get; set; } = string.Empty;
        public int Contrato_ID { get; set; } = 0;
        public string Licenca_ID { get; set; } = string.Empty;
        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
        /// <summary>
        /// When set, Resumo tells the user the target base must already be at this package or
        /// above; null means nothing precedes the first package.
        /// </summary>
        public int? Antecessor { get; set; } = null;
        /// <summary>
        /// Package at which collection stopped because it is unpublished; Fora_Por_Publicacao
        /// counts it plus the later ones left out.
        /// </summary>
        public int? Parado_Em { get; set; } = null;
        public int Fora_Por_Publicacao { get; set; } = 0;
        public DateTime? Licenca_Validade { get; set; } = null;
        public byte[] Licenca_Hash { get; set; } = null;

        public List<clsUpdater_Emergencial_Pacote> Pacotes { get; } = new List<clsUpdater_Emergencial_Pacote>();
        public List<string> Avisos { get; } = new List<string>();

        public DataTable Modulos { get; set; }
        public DataTable Esquemas { get; set; }
        /// <summary>
        /// Resumo counts every row of every table here as a menu; the schema count comes from
        /// Esquemas, not from this dictionary's key count.
        /// </summary>
        public Dictionary<string, DataTable> Menus { get; } = new Dictionary<string, DataTable>();
        public DataTable Diretivas { get; set; }

        public string Resumo()
        {
            var r = new StringBuilder();

            r.AppendLine($"Contrato {Contrato_Numero}, {Cliente}. Licença {Licenca_ID}.");
            r.AppendLine();

            int menus;

            // First() and Last() throw on an empty list, so the range line is only built when at
            // least one package exists.
            if (Pacotes.Count == 0)
            {
                r.AppendLine($"Nenhum pacote publicado a partir de {Data_Inicial:dd/MM/yyyy}. O script só vai reimportar menus e diretivas.");
            }
            else
            {
                // Example: packages 105, 106 and 107 with 4, 2 and 3 items and one batch each give
                // "Pacotes 105 a 107: 3 pacotes, 9 itens, 3 lotes."
                r.AppendLine($"Pacotes {Pacotes.First().ID} a {Pacotes.Last().ID}: " +
                             $"{Pacotes.Count} pacotes, {Pacotes.Sum(x => x.Itens)} itens, " +
                             $"{Pacotes.Sum(x => x.Lotes.Count)} lotes.");

                int pulados = Pacotes.Sum(x => x.Pulados_Contrato);

                if (pulados > 0)
                {
                    r.AppendLine($"{pulados} itens de outros contratos ficaram de fora.");
                }

                r.AppendLine(Antecessor.HasValue
                             ? $"A base precisa estar no pacote {Antecessor} ou acima. Se estiver abaixo, o script para sem aplicar nada e é preciso gerar com uma data mais antiga."
                             : "Não há pacote anterior ao primeiro: a base só precisa ter histórico em CALTARIX_Updates.");
            }

            if (Parado_Em.HasValue)
            {
                r.AppendLine($"O pacote {Parado_Em} não está publicado: ele e os seguintes " +
                             $"({Fora_Por_Publicacao} pacotes) ficaram de fora.");
            }

            menus = Menus.Values.Sum(x => x.Rows.Count);

            // A table left null counts as zero instead of throwing.
            r.AppendLine($"Menus e diretivas: {Modulos?.Rows.Count ?? 0} módulos, " +
                         $"{Esquemas?.Rows.Count ?? 0} esquemas com {menus} menus, " +
                         $"{Diretivas?.Rows.Count ?? 0} diretivas.");

            r.AppendLine(Licenca_Validade.HasValue
                         ? $"Licença do servidor: expira em {Licenca_Validade.Value:dd/MM/yyyy}."
                         : "Licença do servidor: não será atualizada.");

            foreach (string aviso in Avisos)
            {
                r.AppendLine(aviso);
            }

            r.AppendLine();
            r.AppendLine("Ficam de fora: repositórios e o arquivo de procedures (aplicado à parte).");
            // The 72-hour validity is fixed text here; nothing in this method enforces it.
            r.AppendLine($"O script vale por {72} horas depois de gerado.");

            return r.ToString();
        }
    }

    internal class clsUpdater_Emergencial_Pacote
    {
        public int ID { get; set; } = 0;
        public DateTime? Data { get; set; } = null;
        public string Observacoes { get; set; } = string.Empty;
        public int Itens { get; set; } = 0;
        /// <summary>
        /// Items skipped because they belong to other contracts; Resumo reports the total across
        /// packages only when it is above zero.
        /// </summary>
        public int Pulados_Contrato { get; set; } = 0;
        public List<clsUpdater_Emergencial_Lote> Lotes { get; } = new List<clsUpdater_Emergencial_Lote>();
    }

    internal class clsUpdater_Emergencial_Lote
    {
        public string Texto { get; set; } = string.Empty;
        public int Item { get; set; } = 0;
        public bool Ignora_Erro { get; set; } = false;
    }
}
