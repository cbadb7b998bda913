/*
 * Loads the movement history of one receivable title through
 * sp_Negocios_Titulo_Receber_Movimentos_Carregar and turns each returned row into a read-only
 * Titulo_Receber_Movimento. Titulo_Receber_Movimentos resolves the title's numeric ID, runs the
 * procedure on its own connection, fills Itens, and raises PropertyChanged for Itens once loading
 * completes. Each movement's properties are set only by its Carregar method, which also combines
 * several columns into display text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX.Extensions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Titulo_Receber
{
    /// <summary>
    /// One movement row. Its properties have private setters and are populated only by Carregar.
    /// </summary>
    public class Titulo_Receber_Movimento : System.ComponentModel.INotifyPropertyChanged
    {
        #region PropertyChanged

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion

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
        /// Expects a row with every column read below. A NULL in tore_id, remo_id, remo_movi_date,
        /// remo_valu, remo_regi_date or mofi_quit makes the conversion throw.
        /// </summary>
        public void Carregar(DataRow dr)
        {
            GridCol_ID = Convert.ToInt32(dr["tore_id"]);
            GridCol_Pkey = dr["remo_tore_fkey"].ToString();

            GridCol_Movimento_ID = Convert.ToInt32(dr["remo_id"]);
            GridCol_Movimento_Pkey = dr["remo_pkey"].ToString();

            GridCol_Data_Movimento = Convert.ToDateTime(dr["remo_movi_date"]);

            GridCol_Valor = Convert.ToDecimal(dr["remo_valu"]);

            GridCol_Tipo_Pagamento = dr["acpa_nome"].ToString();

            GridCol_Observacoes = dr["remo_memo"].ToString();
            GridCol_Observacoes_Cheque = dr["remo_num_cheque"].ToString();

            GridCol_Data_Registro = Convert.ToDateTime(dr["remo_regi_date"]);

            // When the description stored on the movement differs, after trimming, from the
            // current one, both are shown. Example: code 10, stored PAGTO and current PAGAMENTO
            // give "10 - PAGTO (ATUAL: PAGAMENTO)", while trailing spaces alone never add the
            // suffix.
            if (dr["remo_mofi_desc"].ToString().Trim() != dr["mofi_desc"].ToString().Trim()) GridCol_Movimento = string.Format("{0} - {1} (ATUAL: {2})", dr["mofi_code"], dr["remo_mofi_desc"], dr["mofi_desc"]);
            else GridCol_Movimento = string.Format("{0} - {1}", dr["mofi_code"], dr["remo_mofi_desc"]);


            // The boolean flag is turned into the letters S or N for display.
            GridCol_Movimento_Quitacao = Convert.ToBoolean(dr["mofi_quit"]) ? "S" : "N";

            // Bank-statement fields are read only when the movement has a statement key. Without
            // one they are set to null and empty strings.
            if (!dr["remo_bamo_fkey"].ToString().IsNullOrWhiteSpace())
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

            // A blank lote becomes null rather than zero.
            if (!dr["remo_lote"].ToString().IsNullOrWhiteSpace()) GridCol_Lote = Convert.ToInt32(dr["remo_lote"]);
            else GridCol_Lote = null;
        }
    }

    public class Titulo_Receber_Movimentos : ClasseBaseNegocios, System.ComponentModel.INotifyPropertyChanged
    {
        #region PropertyChanged

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion

        /// <summary>
        /// Kept across calls: Carregar uses its argument only while this property is null, so later
        /// calls reuse the title already set here.
        /// </summary>
        public clsTitulo_Receber Titulo_Receber { get; set; }

        private List<Titulo_Receber_Movimento> myMovimentos = new List<Titulo_Receber_Movimento>();
        public List<Titulo_Receber_Movimento> Itens
        {
            get => myMovimentos;
            private set
            {
                myMovimentos = value;
                NotifyPropertyChanged();
            }
        }

        public Titulo_Receber_Movimentos(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Returns null on success or an exception object. A missing Pkey with an unset ID is
        /// reported as a new exception rather than thrown.
        /// </summary>
        public Exception Carregar(clsTitulo_Receber objTitulo_Receber)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(myString_Conexao);

                // Assigned through the field, so no notification fires until the list is filled.
                myMovimentos = new List<Titulo_Receber_Movimento>();

                if (Titulo_Receber == null) Titulo_Receber = objTitulo_Receber;

                // int.MinValue marks an unset ID. The ID is then looked up by Pkey, with single
                // quotes doubled before the value is placed in the query text.
                if (Titulo_Receber.ID == int.MinValue)
                {
                    if (Titulo_Receber.Pkey.IsNullOrWhiteSpace()) return new Exception("ID ou Pkey do título não informado.");
                    else Titulo_Receber.ID = Convert.ToInt32(objConexao.Pegar_Campo($"SELECT tore_id FROM Account_ToReceive WHERE tore_pkey = '{Titulo_Receber.Pkey.Replace("'", "''")}'"));
                }

                CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_Negocios_Titulo_Receber_Movimentos_Carregar");
                sp.Adicionar_Parametro("@tore_id", SqlDbType.Int, Titulo_Receber.ID, false);

                // Runs on the connection opened in this method, which finally closes again
                // whatever the outcome.
                objConexao.Carregar_Stored_Procedure(sp);


                foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    Titulo_Receber_Movimento objMovimento = new Titulo_Receber_Movimento();

                    // Each row fills its own new movement object, so no state is shared between
                    // items.
                    objMovimento.Carregar(dr);

                    myMovimentos.Add(objMovimento);
                }

                // Raised once, after all rows are added. The early return for a missing Pkey
                // leaves Itens empty without raising it.
                NotifyPropertyChanged(nameof(Itens));

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }
    }
}
