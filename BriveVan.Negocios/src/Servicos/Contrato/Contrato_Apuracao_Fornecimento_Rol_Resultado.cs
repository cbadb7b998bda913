using System;
using System.Collections.Generic;
using System.Linq;

namespace BriveVan.Negocios.Servicos.Contrato
{
    /// <summary>
    /// Agrega as linhas de itens, detalhes e documentos da aba (rol de fornecimento). Quando o
    /// abatimento das devoluções está ligado, as quantidades e percentuais trocam para o resultado líquido.
    /// </summary>
    public class Contrato_Apuracao_Fornecimento_Rol_Resultado
    {
        public List<Contrato_Apuracao_Fornecimento_Rol_Item> Itens
        {
            get;
        } = new List<Contrato_Apuracao_Fornecimento_Rol_Item>();

        public List<Contrato_Apuracao_Fornecimento_Rol_Detalhe> Detalhes
        {
            get;
        } = new List<Contrato_Apuracao_Fornecimento_Rol_Detalhe>();

        public List<Contrato_Apuracao_Fornecimento_Rol_Documento> Documentos
        {
            get;
        } = new List<Contrato_Apuracao_Fornecimento_Rol_Documento>();

        /// <summary>
        /// Split on the raw Tipo. Anything other than "PEDIDO", including unknown codes, counts as
        /// a note. Each call builds a new list.
        /// </summary>
        public List<Contrato_Apuracao_Fornecimento_Rol_Documento> Pedidos()
        {
            return Documentos.Where(d => d.Tipo == "PEDIDO").ToList();
        }

        public List<Contrato_Apuracao_Fornecimento_Rol_Documento> Notas()
        {
            return Documentos.Where(d => d.Tipo != "PEDIDO").ToList();
        }

        /// <summary>Refaz a leitura líquida ou bruta de itens e detalhes.</summary>
        public void Aplicar_Leitura(Boolean bAbater_Devolucoes)
        {
            foreach (Contrato_Apuracao_Fornecimento_Rol_Item item in Itens)
            {
                item.Aplicar_Leitura(bAbater_Devolucoes);
            }

            foreach (Contrato_Apuracao_Fornecimento_Rol_Detalhe det in Detalhes)
            {
                det.Aplicar_Leitura(bAbater_Devolucoes);
            }
        }
    }
}
