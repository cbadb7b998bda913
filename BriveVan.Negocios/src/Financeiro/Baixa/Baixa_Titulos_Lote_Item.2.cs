/*
 * Holds one title row of a batch write-off grid. Carregar fills the read-only fields from a
 * DataRow and then presets the amount to write off to the allowed limit. That amount is the only
 * publicly settable value, and setting it notifies a bound grid to refresh both it and the derived
 * future net value. The limit depends on whether the row came from a borderô, and
 * Validar_Valor_Baixar checks a typed amount against it, returning the error instead of throwing
 * it.
 */
using System;
using System.Data;
using System.Linq;
using System.ComponentModel;
using Microsoft.Data.SqlClient;

namespace BriveVan.Negocios.Financeiro.Baixa
{
    public class Baixa_Titulos_Lote_Item: INotifyPropertyChanged
    { 
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills the name only when it is omitted; the setter below passes names
        /// explicitly because it also notifies a second property.
        /// </summary>
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        //=================================================================================
        //Colunas disponíveis no Grid
        public string GridCol_Titulo_Pkey { get; private set; } = string.Empty;
        public int GridCol_Brti_ID { get; private set; } = 0;
        public string GridCol_Documento { get; private set; } = string.Empty;
        public string GridCol_Beneficiario { get; private set; } = string.Empty;
        public DateTime GridCol_Vencimento { get; private set; } = DateTime.MinValue;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal myValor_Emissao = 0;
        public decimal GridCol_Valor_Emissao { get => myValor_Emissao; private set => myValor_Emissao = value; }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal myLiquido_Atual = 0;
        public decimal GridCol_Liquido_Atual { get => myLiquido_Atual; private set => myLiquido_Atual = value; }

        public decimal GridCol_Valor_Baixar 
        { 
            get 
            { 
                return myValor_Baixar; 
            } 
            set 
            { 
                myValor_Baixar = value;
                NotifyPropertyChanged(nameof(GridCol_Valor_Baixar));
                // GridCol_Liquido_Futuro has no setter or stored value, so without this
                // notification a bound view would keep showing the old result.
                NotifyPropertyChanged(nameof(GridCol_Liquido_Futuro));
            } 
        }
        private decimal myValor_Baixar = 0;
        public decimal GridCol_Liquido_Futuro
        {
           get
            {
                // Example: current net 500 with 200 to write off gives 300. The setter does not
                // validate, so a value above the current net yields a negative result here.
                return GridCol_Liquido_Atual - GridCol_Valor_Baixar;
            }
        }
         
            //=================================================================================
        //Demais campos necessários na baixa
        public string Descricao { get; private set; } = string.Empty;
        public string Codigo_Ano { get; private set; } = string.Empty;
        public string Razao_Social { get; private set; } = string.Empty;

        public string Bordero_Numero { get; private set; } = string.Empty;
        public bool Brti_Aprovado { get; private set; } = false;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal myValor_Autorizado = 0;
        public decimal Brti_Valor_Autorizado { get => myValor_Autorizado; private set => myValor_Autorizado = value; }

        public string Carteira_ID { get; private set; } = string.Empty;
        public bool Carteira_Isolada { get; private set; } = false;
        public bool Veio_De_Bordero
        {
            get
            {
                // Carregar loads a null Brti_ID as 0, so rows without a borderô item read as
                // false.
                return GridCol_Brti_ID > 0;
            }
        }
        public decimal Limite_Baixa
        {
            get
            {
                // Example: net 1000 with 600 authorized gives a limit of 600, while net 400 with
                // 600 authorized gives 400. Brti_Aprovado plays no part in this limit.
                if (Veio_De_Bordero)
                    return Math.Min(GridCol_Liquido_Atual, Brti_Valor_Autorizado);
                else
                    return GridCol_Liquido_Atual;
            }
        }


        internal void Carregar(DataRow dr)
        {
            GridCol_Titulo_Pkey = dr["GridCol_Titulo_Pkey"].ToString().Trim();
            // Only the three Brti columns are checked for DBNull. The Convert calls on the other
            // numeric, date and boolean columns throw if those columns are null.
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
            Brti_Valor_Autorizado = dr["Brti_Valor_Autorizado"] != DBNull.Value? Convert.ToDecimal(dr["Brti_Valor_Autorizado"]) : 0;
            Carteira_ID = dr["Carteira_ID"].ToString().Trim();
            Carteira_Isolada = Convert.ToBoolean(dr["Carteira_Isolada"]);

            // This line must stay last, because Limite_Baixa reads Brti_ID, the current net and
            // the authorized value set above. Going through the setter also raises both change
            // notifications.
            GridCol_Valor_Baixar = Limite_Baixa;
        }

        /// <summary>
        /// Returns null when the value is valid. Zero and a value exactly equal to the limit are
        /// both accepted.
        /// </summary>
        public Exception Validar_Valor_Baixar(decimal dValor_Baixar)
        {
            if (dValor_Baixar < 0)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("O valor a baixar não pode ser negativo.");
            else if (dValor_Baixar > this.Limite_Baixa)
            {
                // The message names the bound that produced the limit. Example: with net 800 and
                // 500 authorized, entering 600 gets the borderô message. When the two values are
                // equal, the net-value message is used.
                if (Veio_De_Bordero && Brti_Valor_Autorizado < GridCol_Liquido_Atual)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception($"O título {GridCol_Documento} tem {Brti_Valor_Autorizado.ToString("N2")} de saldo autorizado no Borderô {Bordero_Numero}. Informe um valor a baixar até esse saldo.");
                else
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception($"O título {GridCol_Documento} tem {GridCol_Liquido_Atual.ToString("N2")} de valor líquido. Informe um valor a baixar até esse valor.");
            }
            else
                return null;
        }
    }
}
