/*
 * Turns one row of the title-movements query into read-only values for a grid line: IDs and keys,
 * dates, amount, payment type, notes, the movement-type label, the quitação flag, the linked bank
 * statement and the batch. Carregar is the only place these values are set, and it raises no
 * PropertyChanged.
 */
using System;
using System.ComponentModel;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.Financeiro.Titulo_Receber
{
    public class Titulo_Receber_Movimento : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public int GridCol_Movimento_ID { get; private set; }

        public string GridCol_Movimento_Pkey { get; private set; }

        public int GridCol_ID { get; private set; }

        public string GridCol_Pkey { get; private set; }

        public DateTime GridCol_Data_Movimento { get; private set; }


        public string GridCol_Movimento { get; private set; }

        public decimal GridCol_Valor { get; private set; }

        public string GridCol_Movimento_Quitacao { get; private set; }



        public DateTime? GridCol_Extrato_Data { get; private set; }

        public string GridCol_Extrato_Banco_Cod { get; private set; }

        public string GridCol_Extrato_Conta { get; private set; }

        public int? GridCol_Lote { get; private set; }



        public string GridCol_Tipo_Pagamento { get; private set; }

        public string GridCol_Observacoes { get; private set; }

        public string GridCol_Observacoes_Cheque { get; private set; }

        public DateTime GridCol_Data_Registro { get; private set; }



        /// <summary>
        /// Columns are read by name, so every column used here must be in the row. Convert.ToInt32,
        /// ToDecimal and ToDateTime throw on DBNull for the columns read unconditionally.
        /// </summary>
        public void Carregar(System.Data.DataRow dr)
        {
            this.GridCol_ID = Convert.ToInt32(dr["tore_id"]);
            this.GridCol_Pkey = dr["remo_tore_fkey"].ToString();
            this.GridCol_Movimento_ID = Convert.ToInt32(dr["remo_id"]);
            this.GridCol_Movimento_Pkey = dr["remo_pkey"].ToString();
            this.GridCol_Data_Movimento = Convert.ToDateTime(dr["remo_movi_date"]);

            this.GridCol_Valor = Convert.ToDecimal(dr["remo_valu"]);

            this.GridCol_Tipo_Pagamento = dr["acpa_nome"].ToString();
            this.GridCol_Observacoes = dr["remo_memo"].ToString();
            this.GridCol_Observacoes_Cheque = dr["remo_num_cheque"].ToString();
            this.GridCol_Data_Registro = Convert.ToDateTime(dr["remo_regi_date"]);

            // The label uses the description saved on the movement, and when the type's current
            // description differs after trimming, that description is appended. For example, code
            // 01 with saved "Emissão" and current "Emissão de título" gives "01 - Emissão (ATUAL:
            // Emissão de título)".
            if(dr["remo_mofi_desc"].ToString().Trim() != dr["mofi_desc"].ToString().Trim())
            {
                this.GridCol_Movimento = string.Format("{0} - {1} (ATUAL: {2})", dr["mofi_code"], dr["remo_mofi_desc"], dr["mofi_desc"]);
            }
            else
            {
                this.GridCol_Movimento = string.Format("{0} - {1}", dr["mofi_code"], dr["remo_mofi_desc"]);
            }

            // Shown as S or N from the movement type's quitação flag.
            this.GridCol_Movimento_Quitacao = Convert.ToBoolean(dr["mofi_quit"]) ? "S" : "N";

            // Statement columns are read only when the movement is linked to a bank movement.
            // Otherwise the date is null and the bank and account are empty, which also avoids
            // converting a DBNull date.
            if (!dr["remo_bamo_fkey"].ToString().IsNullOrWhiteSpace())
            {
                this.GridCol_Extrato_Data = Convert.ToDateTime(dr["bamo_data_refe"]);
                this.GridCol_Extrato_Banco_Cod = dr["bacc_bank_code"].ToString();
                this.GridCol_Extrato_Conta = dr["bacc_code"].ToString();
            }
            else
            {
                this.GridCol_Extrato_Data = null;
                this.GridCol_Extrato_Banco_Cod = string.Empty;
                this.GridCol_Extrato_Conta = string.Empty;
            }

            // A blank or null batch becomes null instead of failing the integer conversion.
            if (!dr["remo_lote"].ToString().IsNullOrWhiteSpace())
            {
                this.GridCol_Lote = Convert.ToInt32(dr["remo_lote"]);
            }
            else
            {
                this.GridCol_Lote = null;
            }
        }
    }
}
