/*
 * Keeps one pallet inspection record in memory and moves it to and from the database through
 * stored procedures run on the inherited myConexao. Inserir sends the driver, plate and three
 * quantities, then adopts the procedure's return value as the ID if none was set. Carregar needs
 * an ID, reads the record by that ID and copies the first row into the fields through
 * _Carregar_Campos. Update_Observacao_Cancelamento writes a cancellation note for the current ID.
 * Numero, Data and the cancellation fields are filled only by loading, since Inserir does not send
 * them.
 */
using CALTARIX;
using System;
using System.Data;

namespace BriveVan._Especifico.Calvorio.Paletes_Inspecao
{
    public class clsCalvorio_Paletes_Inspecao : Objetos.ClasseBase
    {

        #region Atributos Públicos

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        public string Numero
        {
            get { return myNumero; }
            set { myNumero = value; }
        }

        public DateTime Data
        {
            get { return myData; }
            set { myData = value; }
        }

        public string Motorista
        {
            get { return myMotorista; }
            set { myMotorista = value; }
        }

        public string Placa
        {
            get { return myPlaca; }
            set { myPlaca = value; }
        }

        public decimal Qtd_Compra
        {
            get { return myQtd_Compra; }
            set { myQtd_Compra = value; }
        }

        public decimal Qtd_Venda
        {
            get { return myQtd_Venda; }
            set { myQtd_Venda = value; }
        }

        public decimal Qtd_Devolucao
        {
            get { return myQtd_Devolucao; }
            set { myQtd_Devolucao = value; }
        }

        public string Obs_cancelamento
        {
            get { return myObs_cancelamento; }
            set { myObs_cancelamento = value; }
        }

        public DateTime Data_Cancelado
        {
            get { return myData_Cancelado; }
            set { myData_Cancelado = value; }
        }
        #endregion

        #region Atributos Privados
        /// <summary>
        /// Defaults are empty strings, DateTime.MinValue and zero, so a new object holds these
        /// until Carregar or a setter changes them.
        /// </summary>
        private string myID = string.Empty;
        private string myNumero = string.Empty;
        private DateTime myData = DateTime.MinValue;
        private string myMotorista = string.Empty;
        private string myPlaca = string.Empty;
        private decimal myQtd_Compra = 0;
        private decimal myQtd_Venda = 0;
        private decimal myQtd_Devolucao = 0;
        private string myObs_cancelamento = string.Empty;
        private DateTime myData_Cancelado = DateTime.MinValue;

        #endregion

        #region Construtores
        /// <summary>
        /// Each constructor hands its arguments to ClasseBase, which supplies the myConexao and
        /// myCarregado members used below.
        /// </summary>
        public clsCalvorio_Paletes_Inspecao(Objetos.clsSessao objSessao)
            : base(objSessao)
        { }

        public clsCalvorio_Paletes_Inspecao(Objetos.clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        { }

        public clsCalvorio_Paletes_Inspecao(Objetos.clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        { }
        #endregion

        #region Metodos Privados

        private void Salvar()
        {

        }

        /// <summary>
        /// Inserts a new record from the current field values and, on success, gives an object with
        /// no ID the new key.
        /// </summary>
        public void Inserir()
        {
            Stored_Procedure mySP = new Stored_Procedure("sp_clsCalvorio_Paletes_Inspecao_Salvar_Inserir");

            // @chave is registered as the return parameter, and its value is read back through
            // Retorno_Valor after execution.
            mySP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            mySP.Adicionar_Parametro("@tcpis_motorista", SqlDbType.VarChar, myMotorista, false);
            mySP.Adicionar_Parametro("@tcpis_placa", SqlDbType.VarChar, myPlaca, false);
            mySP.Adicionar_Parametro("@tcpis_qtd_compra", SqlDbType.Decimal, myQtd_Compra, false);
            mySP.Adicionar_Parametro("@tcpis_qtd_venda", SqlDbType.Decimal, myQtd_Venda, false);
            mySP.Adicionar_Parametro("@tcpis_qtd_devolvido", SqlDbType.Decimal, myQtd_Devolucao, false);

            try
            {
                myConexao.Executar_Stored_Procedure(mySP);
            }
            catch (Exception ex)
            {
                // Any failure is rethrown in translated form before the ID block runs, so myID and
                // myCarregado stay unchanged.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // An object that already has an ID keeps it, and the returned key is then ignored.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = mySP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true when a row was found for ID, in which case the fields hold that row's
        /// values.
        /// </summary>
        public bool Carregar()
        {
            // The check uses Trim, so an ID made only of spaces is rejected as not filled.
            if (ID.Trim() == string.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            bool bRetorno = false;

            Stored_Procedure mySP;

            mySP = new Stored_Procedure("sp_clsCalvorio_Paletes_Inspecao_Carregar_ID");
            mySP.Adicionar_Parametro("@tcpis_id", SqlDbType.Int, myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(mySP, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            // With zero rows the fields keep their previous values and false is returned; with
            // several rows only the first is used.
            if (mySP.Retorno_DataSet.Tables[0].Rows.Count > 0) { _Carregar_Campos(mySP.Retorno_DataSet); }
            bRetorno = mySP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The values have already been copied into the fields, so the dataset is no longer
            // needed.
            mySP.Retorno_DataSet.Dispose();
            mySP = null;

            return bRetorno;
        }

        /// <summary>
        /// The date and quantity columns go through Convert, which throws on DBNull, so these
        /// columns must hold values.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myNumero = dsQry.Tables[0].Rows[0]["tcpis_numero"].ToString();
            myData = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["tcpis_data"]);
            myMotorista = dsQry.Tables[0].Rows[0]["tcpis_motorista"].ToString();
            myPlaca = dsQry.Tables[0].Rows[0]["tcpis_placa"].ToString();
            myQtd_Compra = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["tcpis_qtd_compra"]);
            myQtd_Venda = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["tcpis_qtd_venda"]);
            myQtd_Devolucao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["tcpis_qtd_devolvido"]);
            myObs_cancelamento = dsQry.Tables[0].Rows[0]["tcpis_obs_cancelamento"].ToString();
            // DBNull.ToString() gives an empty string, so a missing cancellation date leaves
            // myData_Cancelado as it was, MinValue on a fresh object.
            if (!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["tcpis_data_cancelamento"].ToString())) myData_Cancelado = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["tcpis_data_cancelamento"]);

        }
        /// <summary>
        /// Sends the current myID with the given note; myObs_cancelamento is not updated here, so
        /// Carregar must be called again to read the new note.
        /// </summary>
        public void Update_Observacao_Cancelamento(String sObservacao_Cancelamento)
        {
            Stored_Procedure mySP;

            mySP = new Stored_Procedure("sp_clsCalvorio_Paletes_Inspecao_Update_Observacao");

            mySP.Adicionar_Parametro("@tcpis_id", SqlDbType.Int, myID, false);
            mySP.Adicionar_Parametro("@tcpis_obs_cancelamento", SqlDbType.VarChar, sObservacao_Cancelamento, false);

            try
            {
                myConexao.Executar_Stored_Procedure(mySP);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = mySP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        #endregion
    }
}
