using System;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas
{
    /// <summary>
    /// Contexto passado a um esquema no momento do processamento. Funciona como uma
    /// espécie de cabeçalho da função: o esquema toma decisões a partir dele sem
    /// precisar acessar a interface diretamente — o que mantém o esquema livre de
    /// qualquer dependência visual.
    /// </summary>
    public class clsEsquema_Contexto
    {
        public string Codigo_Esquema { get; set; }

        public string Codigo_Fornecedor { get; set; }

        public string Nome_Fornecedor { get; set; }

        public string Arquivo_Origem { get; set; }

        /// <summary>
        /// Builds the context from the schema code. The supplier code is the part before the first
        /// underscore, with leading zeros removed. Example: " 000966_012 " gives Codigo_Esquema
        /// "000966_012" and Codigo_Fornecedor "966".
        /// </summary>
        public static clsEsquema_Contexto Criar(string sCodigo_Esquema, string sNome_Fornecedor, string sArquivo_Origem)
        {
            string sCodigo = (sCodigo_Esquema ?? string.Empty).Trim();

            string sCodigo_Fornecedor = sCodigo;
            int iTraco = sCodigo_Fornecedor.IndexOf('_');

            // An underscore at position 0 is not treated as a separator, so the whole code is
            // kept.
            if (iTraco > 0)
            {
                sCodigo_Fornecedor = sCodigo_Fornecedor.Substring(0, iTraco);
            }

            // A code made only of zeros ends up as an empty supplier code here.
            sCodigo_Fornecedor = sCodigo_Fornecedor.TrimStart('0');

            return new clsEsquema_Contexto()
            {
                Codigo_Esquema = sCodigo,
                Codigo_Fornecedor = sCodigo_Fornecedor,
                Nome_Fornecedor = (sNome_Fornecedor ?? string.Empty).Trim(),
                Arquivo_Origem = sArquivo_Origem
            };
        }
    }
}
