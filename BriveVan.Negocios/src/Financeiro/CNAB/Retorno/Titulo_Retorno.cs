using System;

using CALTARIX;

using CALTARIX.Bancario;
using CALTARIX.Bancario.CNAB;

using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.CNAB.Retorno
{
    /// <summary>Um título a receber casado com uma linha de detalhe do arquivo. Guarda o que aparece no grid
    /// e os números já calculados que o lançamento usa</summary>
    public class Titulo_Retorno
    {
    #region Enumeração

        /// <summary>Situação da linha, do ponto de vista do que o lançamento faz com ela</summary>
        public enum eSituacao
        {
            /// <summary>Ocorrência que só registra</summary>
            So_Registra = 0,
            /// <summary>Pagamento integral: o título é baixado por inteiro</summary>
            Liquidado = 1,
            /// <summary>Pagamento abaixo do valor do título: só o valor pago entra no movimento, e o resto fica em aberto</summary>
            Parcial = 2,
            /// <summary>Título já quitado</summary>
            Ja_Quitado = 3,
            /// <summary>Valores ou datas divergentes do título</summary>
            Divergente = 4,
            /// <summary>Boleto rejeitado</summary>
            Rejeitada = 5,
            /// <summary>Código de ocorrência desconhecido</summary>
            Ocorrencia_Desconhecida = 6,
            /// <summary>Linha sem título no sistema</summary>
            Nao_Achado = 99
        }
    #endregion

    #region Propriedades

        /// <summary>Situação do título: é ela que decide se o lançamento baixa o título, aponta divergência ou deixa a linha na mão da pessoa</summary>
        public eSituacao Situacao { get; internal set; }

        /// <summary>Há algo que a pessoa precisa ver antes de lançar</summary>
        public bool Atencao { get; internal set; }

        public bool Rotina { get; internal set; }

        /// <summary>A linha de detalhe que gerou o título</summary>
        public Linha_Retorno Linha { get; internal set; }

        /// <summary>A ocorrência é de baixa: liquida o título ou baixa o que foi pago</summary>
        public bool Baixa
        {
            // Only full and partial payments count. Ja_Quitado and Divergente do not.
            get { return Situacao == eSituacao.Liquidado || Situacao == eSituacao.Parcial; }
        }
    #endregion

    #region Métodos Privados

        /// <summary>Avisa a pessoa: soma o texto ao aviso da linha (e marca para exigir conferência)</summary>
        internal void Avisar(string sTexto)
        {
            // Unlike Informar, this also marks the line so it must be checked before posting.
            Atencao = true;
            GridCol_Aviso = string.IsNullOrEmpty(GridCol_Aviso) ? sTexto : GridCol_Aviso + " " + sTexto;
        }
        /// <summary>Informa a pessoa do que foi apurado, sem marcar para conferência</summary>
        internal void Informar(string sTexto)
        {
            // Appends to the same notice text, separated by a space, and leaves Atencao as it is.
            GridCol_Aviso = string.IsNullOrEmpty(GridCol_Aviso) ? sTexto : GridCol_Aviso + " " + sTexto;
        }
        internal static string Texto_Situacao(eSituacao Situacao)
        {
            switch (Situacao)
            {
                case eSituacao.Liquidado: return "Liquida";
                case eSituacao.Parcial: return "Parcial";
                case eSituacao.Ja_Quitado: return "Já quitado";
                case eSituacao.Divergente: return "Divergente";
                case eSituacao.Rejeitada: return "Rejeitada";
                case eSituacao.Ocorrencia_Desconhecida: return "Ocorrência desconhecida";
                case eSituacao.Nao_Achado: return "Não achado";
                // So_Registra and any value not listed above both read "Só registra".
                default: return "Só registra";
            }
        }
        public string GridCol_Nosso_Numero { get; internal set; } = string.Empty;
        /// <summary>A tarifa da linha entrou na soma das tarifas do retorno</summary>
        public bool Tarifa_Na_Soma { get; internal set; }
        /// <summary>
        /// Tarifa_Retorno reads this to decide whether the fee was deducted from the credit.
        /// </summary>
        internal bool Ocorrencia_Liquida { get; set; }

        internal decimal Juros_Lancar { get; set; }
        internal decimal Multa_Lancar { get; set; }
        internal decimal Desconto_Lancar { get; set; }
        internal decimal Abatimento_Lancar { get; set; }
        internal decimal Liquidacao_Lancar { get; set; }

        /// <summary>ID do título a receber casado, ou vazio quando a linha não tem título no sistema</summary>
        public string Titulo_Pkey
        {
            // Empty when the line has no matching title. Tarifa_Retorno uses the same value in its
            // recorded-fee key.
            get { return Tore_Pkey; }
        }
        /// <summary>pkey do título a receber no sistema</summary>
        internal string Tore_Pkey { get; set; } = string.Empty;
        internal string Barv_Pkey { get; set; } = string.Empty;
        internal string Descricao_Banco { get; set; } = string.Empty;
        internal string Cliente_Codigo { get; set; } = string.Empty;
        /// <summary>Razão social do cliente do título, para o grid</summary>
        internal string Cliente_Razao_Social { get; set; } = string.Empty;

    #region Grid

        public string GridCol_Situacao { get; internal set; } = string.Empty;
        public string GridCol_Documento { get; internal set; } = string.Empty;
        public string GridCol_Cliente { get; internal set; } = string.Empty;
        public string GridCol_Ocorrencia { get; internal set; } = string.Empty;
        public string GridCol_Motivos { get; internal set; } = string.Empty;
        public string GridCol_Aviso { get; internal set; } = string.Empty;
        public int GridCol_Linha { get; internal set; }
        public DateTime? GridCol_Vencimento { get; internal set; }
        public DateTime? GridCol_Data_Baixa { get; internal set; }
        public decimal GridCol_Valor_Titulo { get; internal set; }
        public decimal? GridCol_Em_Aberto { get; internal set; }
        public decimal GridCol_Pago { get; internal set; }
        public decimal GridCol_Juros { get; internal set; }
        public decimal GridCol_Multa { get; internal set; }
        public decimal GridCol_Desconto { get; internal set; }
        public decimal GridCol_Abatimento { get; internal set; }
        public decimal GridCol_Tarifa { get; internal set; }
        public decimal GridCol_Fica_Em_Aberto { get; internal set; }
    #endregion

    #endregion
    }
}
