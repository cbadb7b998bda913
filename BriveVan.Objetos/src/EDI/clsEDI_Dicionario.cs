/*
 * Plain data holder for one field entry of an EDI dictionary. It holds the field's order, name,
 * type, size, numeric precision and scale, defaults for insert and update, a friendly name, and
 * serialization and key flags. It has no behavior, and every property starts empty, zero or false.
 */
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos.EDI
{
    public class clsEDI_Dicionario
    {
        // Dados
        //

        public string ID { get; set; } = string.Empty;

        public int Ordem { get; set; } = 0;

        public string Campo { get; set; } = string.Empty;

        public string Tipo { get; set; } = string.Empty;

        public int Tamanho { get; set; } = 0;

        public int Precisao_Numerica { get; set; } = 0;

        public int Escala_Numerica { get; set; } = 0;

        public string Nome_Amigavel { get; set; } = string.Empty;

        public string Valor_Padrao_Insercao { get; set; } = string.Empty;

        public string Valor_Padrao_Atualizacao { get; set; } = string.Empty;

        public bool Serializavel { get; set; } = false;

        public bool Chave_Primaria { get; set; } = false;

        public bool Chave_Estrangeira { get; set; } = false;

        public string Comentarios { get; set; } = string.Empty;

        // Construtor
        // 
        public clsEDI_Dicionario()
        {

        }
    }
}
