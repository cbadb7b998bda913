/*
 * Turns one payable-title movement into flat display values for a grid. The source is either a
 * DataRow returned by the movement-loading procedure or a loaded clsTitulo_Pagar_Movimento. Both
 * Carregar overloads fill the same GridCol_ properties with the same rules for the movement label,
 * the settlement flag, the bank statement fields and the batch number. Those properties have
 * private setters and raise no notification, so their values change only through Carregar.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Titulo_Pagar
{
    public class Titulo_Pagar_Movimento : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
            {

                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Row-based loads set this to a new object for the current global session; object-based
        /// loads set it to the given item.
        /// </summary>
        private clsTitulo_Pagar_Movimento myMovimento_Financeiro;
        public clsTitulo_Pagar_Movimento Movimento_Financeiro
        {
            get { return myMovimento_Financeiro; }
            private set
            {
                myMovimento_Financeiro = value;
                NotifyPropertyChanged("Movimento_Financeiro");
            }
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
        /// Set to true for the duration of each Carregar.
        /// </summary>
        private bool myCarregando = false;

        public Titulo_Pagar_Movimento()
        {
        }

        /// <summary>
        /// Expects every listed column. topa_id, pamo_id, pamo_valu and the two date columns are
        /// converted directly, so a NULL in any of them makes Convert throw, and that exception
        /// reaches the caller.
        /// </summary>
        public void Carregar(DataRow dr)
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

            string retorno = string.Empty;

            // The label shows the description stored on the movement and appends the type's
            // current description when the two differ after trimming. For example, code 10, stored
            // 'Pagamento' and current 'Pagamento fornecedor' give '10 - Pagamento (ATUAL:
            // Pagamento fornecedor)'; equal texts give '10 - Pagamento'.
            if (dr["pamo_mofi_desc"].ToString().Trim() != dr["mofi_desc"].ToString().Trim())
                retorno = string.Format("{0} - {1} (ATUAL: {2})", dr["mofi_code"], dr["pamo_mofi_desc"], dr["mofi_desc"]);
            else
                retorno = string.Format("{0} - {1}", dr["mofi_code"], dr["pamo_mofi_desc"]);

            GridCol_Movimento = retorno;

            // Settlement movement types show S, all others N.
            if (Convert.ToBoolean(dr["mofi_quit"]))
                GridCol_Movimento_Quitacao = "S";
            else
                GridCol_Movimento_Quitacao = "N";

            // Statement date, bank code and account are filled only when the movement links to a
            // bank movement. Otherwise the date is null and the texts are empty, so no NULL
            // statement column is converted.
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

            // A NULL batch reads as an empty string here, so it becomes null instead of failing in
            // Convert.ToInt32.
            if (!dr["pamo_lote"].ToString().IsNullOrWhiteSpace())
                GridCol_Lote = Convert.ToInt32(dr["pamo_lote"]);
            else
                GridCol_Lote = null;

            myCarregando = false;
        }

        /// <summary>
        /// Fills the same display values from an object. GridCol_ID and GridCol_Pkey are not set by
        /// this overload, so they keep their previous values.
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
            GridCol_Lote = Item.Lote;
            GridCol_Observacoes = Item.Observacoes;
            GridCol_Observacoes_Cheque = Item.Observacoes_Cheque;
            GridCol_Data_Registro = Item.Data_Registro;

            // The payment type name is read only when the type ID is set; otherwise the value is
            // an empty string.
            if (!Item.Tipo_Pagamento_ID.IsNullOrWhiteSpace())
                GridCol_Tipo_Pagamento = Item.Tipo_Pagamento.Nome;
            else
                GridCol_Tipo_Pagamento = string.Empty;

            string retorno = string.Empty;

            // Same label rule as the row overload, comparing the type's current name with the
            // description saved on the movement.
            if (Item.Tipo_Movimento_Financeiro.Nome.Trim() != Item.Tipo_Movimento_Financeiro_Descricao.Trim())
                retorno = Item.Tipo_Movimento_Financeiro.Codigo + " - " + Item.Tipo_Movimento_Financeiro_Descricao + " (ATUAL: " + Item.Tipo_Movimento_Financeiro.Nome + ")";
            else
                retorno = Item.Tipo_Movimento_Financeiro.Codigo + " - " + Item.Tipo_Movimento_Financeiro_Descricao;

            GridCol_Movimento = retorno;

            if (Item.Tipo_Movimento_Financeiro.Movimento_Quitacao)
                GridCol_Movimento_Quitacao = "S";
            else
                GridCol_Movimento_Quitacao = "N";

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

            // int.MinValue marks an item with no batch and is shown as null.
            if (Item.Lote != int.MinValue)
                GridCol_Lote = Item.Lote;
            else
                GridCol_Lote = null;

            myCarregando = false;
        }
    }
}
