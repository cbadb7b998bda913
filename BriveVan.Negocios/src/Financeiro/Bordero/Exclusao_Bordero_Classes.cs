/*
 * Defines the shapes that Exclusao_Bordero fills from its load procedure: one title link, one
 * borderô summary, and the two exclusion modes. The setters are internal, so only code in this
 * assembly can fill them.
 */
using System;

namespace BriveVan.Negocios.Financeiro.Bordero
{
    public partial class Exclusao_Bordero
    {
        public class Titulo
        {
            public int Brti_ID { get; internal set; } = 0;
            public int Bordero_ID { get; internal set; } = 0;
            public int Titulo_ID { get; internal set; } = 0;
            public string Documento { get; internal set; } = string.Empty;
            public DateTime Vencimento { get; internal set; } = DateTime.MinValue;
            public bool Aprovado { get; internal set; } = false;
            public decimal Valor_Autorizado { get; internal set; } = 0;
            public int Baixas { get; internal set; } = 0;
            public decimal Valor_Baixado { get; internal set; } = 0;
            public DateTime Ultima_Baixa { get; internal set; } = DateTime.MinValue;
            /// <summary>
            /// A title counts as paid when it has at least one payment, whatever Valor_Baixado
            /// holds; _Validar uses this test to refuse the exclusion.
            /// </summary>
            public bool Tem_Baixa { get { return this.Baixas > 0; } }
        }

        public class Bordero_Info
        {
            public int Bordero_ID { get; internal set; } = 0;
            public string Documento { get; internal set; } = string.Empty;
            public bool Validado { get; internal set; } = false;
            public int Titulos { get; internal set; } = 0;
        }

        public enum eOperacao
        {
            Excluir_Bordero = 0
            ,
            /// <summary>
            /// Selected by Carregar_Titulos; Excluir then removes each loaded link separately.
            /// </summary>
            Remover_Titulos = 1
        }
    }
}
