/*
 * Turns one movement of a payable title into flat values for a grid row. The values come either
 * from a DataRow of the movements query or from an already loaded clsTitulo_Pagar_Movimento. Both
 * Carregar overloads apply the same rules: the movement label shows the current type name beside
 * the saved one when they differ, the settlement flag becomes S or N, bank statement data is
 * filled only when the movement is linked to a bank entry, and the batch number is nullable. Only
 * the DataRow overload fills the title keys GridCol_ID and GridCol_Pkey, and neither overload
 * raises PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;

using BriveVan.Global;
using CALTARIX.Extensions;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Titulo_Pagar
{
    public class Titulo_Pagar_Movimento : INotifyPropertyChanged
    {
        bool myCarregando;

        /// <summary>
        /// Grid column values. Their setters are private, so only the Carregar overloads change
        /// them.
        /// </summary>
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

        clsTitulo_Pagar_Movimento myMovimento_Financeiro;
        /// <summary>
        /// Movement object behind the row. After Carregar(DataRow) it is an empty movement for the
        /// current session. After Carregar(Item) it is the item passed in.
        /// </summary>
        public clsTitulo_Pagar_Movimento Movimento_Financeiro
        {
            get { return this.myMovimento_Financeiro; }
            private set
            {
                this.myMovimento_Financeiro = value;
                this.NotifyPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Reads columns by their query names. Convert throws on DBNull, so topa_id, pamo_id,
        /// pamo_movi_date, pamo_valu, pamo_regi_date and mofi_quit must be non-null in every row.
        /// Text columns read through ToString turn DBNull into an empty string.
        /// </summary>
        public void Carregar(System.Data.DataRow dr)
        {
            myCarregando = true;

            myMovimento_Financeiro = new clsTitulo_Pagar_Movimento(GlobalUtil.Sessao.Sessao_Atual);

            GridCol_ID = Convert.ToInt32(dr["topa_id"]);
            GridCol_Pkey = dr["pamo_topa_fkey"].ToString();
            GridCol_Movimento_ID = Convert.ToInt32(dr["pamo_id"]);
            GridCol_Movimento_Pkey = dr["pamo_pkey"].ToString();
            GridCol_Data_Movimento = Convert.ToDateTime(dr["pamo_movi_date"]);
            GridCol_Valor = Convert.ToDecimal(dr["pamo_valu"]);
            GridCol_Tipo_Pagamento = dr["acpa_nome"].ToString();
            GridCol_Observacoes = dr["pamo_memo"].ToString();
            GridCol_Observacoes_Cheque = dr["pamo_num_cheque"].ToString();
            GridCol_Data_Registro = Convert.ToDateTime(dr["pamo_regi_date"]);

            string sMovimento = string.Empty;
            // Compares the description saved on the movement with the type's current description,
            // both trimmed. For example, code 12 saved as "PAGTO" but now named "PAGAMENTO" gives
            // "12 - PAGTO (ATUAL: PAGAMENTO)". Equal names give just "12 - PAGTO".
            if (dr["pamo_mofi_desc"].ToString().Trim() != dr["mofi_desc"].ToString().Trim())
            {
                sMovimento = string.Format("{0} - {1} (ATUAL: {2})", dr["mofi_code"], dr["pamo_mofi_desc"], dr["mofi_desc"]);
            }
            else
            {
                sMovimento = string.Format("{0} - {1}", dr["mofi_code"], dr["pamo_mofi_desc"]);
            }
            GridCol_Movimento = sMovimento;

            // S when the movement type's settlement flag is set, N otherwise. The grid gets a
            // fixed one-letter text instead of a boolean.
            if (Convert.ToBoolean(dr["mofi_quit"]))
            {
                GridCol_Movimento_Quitacao = "S";
            }
            else
            {
                GridCol_Movimento_Quitacao = "N";
            }

            // Statement date, bank code and account are read only when the row has a bank entry
            // key. Otherwise the date is null and both texts are empty, so the joined bank
            // columns, which may be DBNull, are never converted for unlinked rows.
            if (!dr["pamo_bamo_fkey"].ToString().IsNullOrWhiteSpace())
            {
                GridCol_Extrato_Data = Convert.ToDateTime(dr["bamo_data_refe"]);
                GridCol_Extrato_Banco_Cod = dr["bacc_bank_code"].ToString();
                GridCol_Extrato_Conta = dr["bacc_code"].ToString();
            }
            else
            {
                GridCol_Extrato_Data = null;
                GridCol_Extrato_Banco_Cod = string.Empty;
                GridCol_Extrato_Conta = string.Empty;
            }

            // An empty or whitespace batch becomes null instead of reaching Convert.ToInt32, which
            // would fail on it.
            if (!dr["pamo_lote"].ToString().IsNullOrWhiteSpace())
            {
                GridCol_Lote = Convert.ToInt32(dr["pamo_lote"]);
            }
            else
            {
                GridCol_Lote = null;
            }

            myCarregando = false;
        }

        /// <summary>
        /// Fills the same columns from a loaded movement object through its navigation properties.
        /// GridCol_ID and GridCol_Pkey are not set here and keep any earlier values.
        /// </summary>
        public void Carregar(clsTitulo_Pagar_Movimento Item)
        {
            myCarregando = true;

            myMovimento_Financeiro = new clsTitulo_Pagar_Movimento(GlobalUtil.Sessao.Sessao_Atual);
            myMovimento_Financeiro = Item;

            GridCol_Movimento_ID = Item.ID;
            GridCol_Movimento_Pkey = Item.Pkey;
            GridCol_Data_Movimento = Item.Data_Movimento;
            GridCol_Valor = Item.Valor;
            // This first copy is replaced further down, where int.MinValue is turned into null for
            // a movement without a batch.
            GridCol_Lote = Item.Lote;
            GridCol_Observacoes = Item.Observacoes;
            GridCol_Observacoes_Cheque = Item.Observacoes_Cheque;
            GridCol_Data_Registro = Item.Data_Registro;

            // The payment type is read only when its ID is filled, so a movement without one gets
            // an empty name instead of reading Tipo_Pagamento.
            if (!Item.Tipo_Pagamento_ID.IsNullOrWhiteSpace())
            {
                GridCol_Tipo_Pagamento = Item.Tipo_Pagamento.Nome;
            }
            else
            {
                GridCol_Tipo_Pagamento = string.Empty;
            }

            string sMovimento = string.Empty;
            // Same labelling rule as the DataRow overload, using the type's Codigo. Trim is called
            // on both names, so neither may be null.
            if (Item.Tipo_Movimento_Financeiro.Nome.Trim() != Item.Tipo_Movimento_Financeiro_Descricao.Trim())
            {
                sMovimento = Item.Tipo_Movimento_Financeiro.Codigo + " - " + Item.Tipo_Movimento_Financeiro_Descricao + " (ATUAL: " + Item.Tipo_Movimento_Financeiro.Nome + ")";
            }
            else
            {
                sMovimento = Item.Tipo_Movimento_Financeiro.Codigo + " - " + Item.Tipo_Movimento_Financeiro_Descricao;
            }
            GridCol_Movimento = sMovimento;

            if (Item.Tipo_Movimento_Financeiro.Movimento_Quitacao)
            {
                GridCol_Movimento_Quitacao = "S";
            }
            else
            {
                GridCol_Movimento_Quitacao = "N";
            }

            // Statement fields come from the linked bank movement and its account only when
            // Movimento_Bancario_ID is filled. Otherwise they are cleared as in the DataRow
            // overload.
            if (!Item.Movimento_Bancario_ID.IsNullOrWhiteSpace())
            {
                GridCol_Extrato_Data = Item.Movimento_Bancario.Data_Referencia;
                GridCol_Extrato_Banco_Cod = Item.Movimento_Bancario.Codigo_Banco;
                GridCol_Extrato_Conta = Item.Movimento_Bancario.Conta_Bancaria.Numero;
            }
            else
            {
                GridCol_Extrato_Data = null;
                GridCol_Extrato_Banco_Cod = string.Empty;
                GridCol_Extrato_Conta = string.Empty;
            }

            if (Item.Lote != int.MinValue)
            {
                GridCol_Lote = Item.Lote;
            }
            else
            {
                GridCol_Lote = null;
            }

            myCarregando = false;
        }

    }
}
