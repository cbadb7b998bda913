/*
 * Represents one row of a batch write-off grid. Carregar fills the read-only grid and internal
 * values from a DataRow whose column names match the properties, then presets the amount to write
 * off to the row's limit. The limit is the current net amount, capped by the authorized amount
 * when the row is tied to a borderô item (Brti_ID above zero). Editing GridCol_Valor_Baixar raises
 * PropertyChanged for itself and for the derived future net amount, so a bound grid refreshes
 * both. Validar_Valor_Baixar checks a typed amount against the same limit and returns an
 * informative exception instead of throwing it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.Financeiro.Baixa
{
    /// <summary>Linha do grid do lote da Baixa de Títulos.</summary>
    public class Baixa_Titulos_Lote_Item : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field that lets the setter raise change notifications; it stays zero until
        /// Carregar runs.
        /// </summary>
        private decimal myValor_Baixar = 0;

        public event PropertyChangedEventHandler PropertyChanged;

        #region "Propriedades de saída - Grid"

        public string GridCol_Titulo_Pkey { get; private set; } = string.Empty;
        public int GridCol_Brti_ID { get; private set; } = 0;
        public string GridCol_Documento { get; private set; } = string.Empty;
        public string GridCol_Beneficiario { get; private set; } = string.Empty;
        public DateTime GridCol_Vencimento { get; private set; } = DateTime.MinValue;
        public decimal GridCol_Valor_Emissao { get; private set; } = decimal.Zero;
        public decimal GridCol_Liquido_Atual { get; private set; } = decimal.Zero;

        /// <summary>Usuário digita o valor a baixar. Dispara recálculo do líquido futuro.</summary>
        public decimal GridCol_Valor_Baixar
        {
            get => myValor_Baixar;
            set
            {
                myValor_Baixar = value;
                // Both notifications are needed because GridCol_Liquido_Futuro has no setter of
                // its own, so a bound view would otherwise keep showing its old value.
                NotifyPropertyChanged(nameof(GridCol_Valor_Baixar));
                NotifyPropertyChanged(nameof(GridCol_Liquido_Futuro));
            }
        }

        /// <summary>
        /// Recomputed on each read; for example, a net of 500.00 with 200.00 to write off gives
        /// 300.00.
        /// </summary>
        public decimal GridCol_Liquido_Futuro => GridCol_Liquido_Atual - GridCol_Valor_Baixar;

        #endregion

        #region "Propriedades internas"

        public string Descricao { get; private set; } = string.Empty;
        public string Codigo_Ano { get; private set; } = string.Empty;
        public string Razao_Social { get; private set; } = string.Empty;
        public string Bordero_Numero { get; private set; } = string.Empty;

        public bool Brti_Aprovado { get; private set; } = false;
        public decimal Brti_Valor_Autorizado { get; private set; } = decimal.Zero;

        /// <summary>Carteira atual do título.</summary>
        public string Carteira_ID { get; private set; } = string.Empty;

        public bool Carteira_Isolada { get; private set; } = false;

        /// <summary>Veio de borderô se o Brti_ID veio preenchido (> 0).</summary>
        public bool Veio_De_Bordero => GridCol_Brti_ID > 0;

        /// <summary>Valor máximo que o usuário pode baixar. Borderô: min(líquido, autorizado). Normal: líquido.</summary>
        public decimal Limite_Baixa
        {
            get
            {
                // For example, a net of 1,000.00 with 600.00 authorized gives a limit of 600.00. A
                // null authorized amount loads as zero, so such a borderô row has a limit of 0.
                if (Veio_De_Bordero)
                    return Math.Min(GridCol_Liquido_Atual, Brti_Valor_Autorizado);
                return GridCol_Liquido_Atual;
            }
        }

        #endregion

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        internal void Carregar(DataRow dr)
        {
            GridCol_Titulo_Pkey = dr["GridCol_Titulo_Pkey"].ToString().Trim();
            // A null Brti_ID loads as 0, which makes Veio_De_Bordero false.
            GridCol_Brti_ID = dr["GridCol_Brti_ID"] != DBNull.Value ? Convert.ToInt32(dr["GridCol_Brti_ID"]) : 0;
            GridCol_Documento = dr["GridCol_Documento"].ToString();
            GridCol_Beneficiario = dr["GridCol_Beneficiario"].ToString();
            GridCol_Vencimento = Convert.ToDateTime(dr["GridCol_Vencimento"]);
            GridCol_Valor_Emissao = Convert.ToDecimal(dr["GridCol_Valor_Emissao"]);
            GridCol_Liquido_Atual = Convert.ToDecimal(dr["GridCol_Liquido_Atual"]);
            Descricao = dr["Descricao"].ToString();
            Codigo_Ano = dr["Codigo_Ano"].ToString();
            Razao_Social = dr["Razao_Social"].ToString();
            Bordero_Numero = dr["Bordero_Numero"].ToString().Trim();

            Brti_Aprovado = dr["Brti_Aprovado"] != DBNull.Value && Convert.ToBoolean(dr["Brti_Aprovado"]);
            Brti_Valor_Autorizado = dr["Brti_Valor_Autorizado"] != DBNull.Value ? Convert.ToDecimal(dr["Brti_Valor_Autorizado"]) : decimal.Zero;

            Carteira_ID = dr["Carteira_ID"].ToString().Trim();
            Carteira_Isolada = Convert.ToBoolean(dr["Carteira_Isolada"]);

            // Must run last because Limite_Baixa reads the Brti_ID, net and authorized values set
            // above. Going through the property also raises both change notifications.
            GridCol_Valor_Baixar = Limite_Baixa;
        }

        /// <summary>Valida o valor informado na linha. Retorna null se OK, senão uma MensagemInformativa_Exception.</summary>
        public Exception Validar_Valor_Baixar(decimal dValor_Baixar)
        {
            // Negative amounts are rejected before the limit is compared.
            if (dValor_Baixar < decimal.Zero)
                return new MensagemInformativa_Exception("O valor a baixar não pode ser negativo.");
            if (dValor_Baixar > Limite_Baixa)
            {
                // The borderô message is chosen only when the authorized amount is what caps the
                // limit. If the net amount is lower, even a borderô row gets the net-value
                // message.
                if (Veio_De_Bordero && Brti_Valor_Autorizado < GridCol_Liquido_Atual)
                    return new MensagemInformativa_Exception($"O título {GridCol_Documento} tem {Brti_Valor_Autorizado:N2} de saldo autorizado no Borderô {Bordero_Numero}. Informe um valor a baixar até esse saldo.");
                return new MensagemInformativa_Exception($"O título {GridCol_Documento} tem {GridCol_Liquido_Atual:N2} de valor líquido. Informe um valor a baixar até esse valor.");
            }
            // Null signals that the amount is acceptable.
            return null;
        }
    }
}
